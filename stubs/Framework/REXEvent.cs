// Stand-in for the extension framework's event messages (Autodesk.REX.Framework.REXEvent,
// REXErrorsEventArgs): an event the framework passes to a module, and the error the user picked in
// the framework's error list.
using System;

namespace Autodesk.REX.Framework
{
	public struct REXEvent
	{
		public REXEvent(string name, object eventObject)
		{
			Name = name;
			EventObject = eventObject;
		}

		public string Name;
		public object EventObject;
	}

	public class REXErrorsEventArgs : EventArgs
	{
		public REXErrorsEventArgs(string name, object source)
		{
			Name = name;
			Source = source;
		}

		public string Name { get; private set; }
		public object Source { get; private set; }
	}
}
