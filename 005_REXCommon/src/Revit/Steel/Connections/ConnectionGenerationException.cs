using System;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// A connection cannot be made on the selection; the message tells the user why.
	/// </summary>
	public class ConnectionGenerationException : Exception
	{
		public ConnectionGenerationException(string message)
			: base(message)
		{
		}
	}
}
