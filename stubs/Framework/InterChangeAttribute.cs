// Stand-in for the extension framework (Autodesk.REX.Framework): the attribute that marks the
// properties of element data the framework exchanges.
using System;

namespace Autodesk.REX.Framework
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class InterChangeAttribute : Attribute
	{
		public InterChangeAttribute(string description)
		{
			Description = description;
		}

		public string Description { get; private set; }
	}
}
