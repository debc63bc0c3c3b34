using System;

namespace REX.Common.Revit.Concrete
{
	/// <summary>
	/// A fault the element and rebar managers found while reading the host: its kind and text.
	/// </summary>
	internal class REXRevitException : Exception
	{
		public REXError errorType;

		public REXRevitException(REXError type, string message)
			: base(message)
		{
			errorType = type;
		}
	}
}
