using System.Collections.Generic;
using Autodesk.Revit.DB;
using REX.Common.Revit.Parameters;

namespace REX.Common.Revit.Storage
{
	/// <summary>
	/// What all extensions store on the CAD host's elements, read without an extension (the
	/// dynamic update looks through changed elements with it).
	/// </summary>
	public class REXStorageGeneral
	{
		private Autodesk.Revit.ApplicationServices.Application m_Application;

		public void Setup(Autodesk.Revit.ApplicationServices.Application Application)
		{
			m_Application = Application;
		}

		/// <summary>Whether any extension stores data on the element.</summary>
		public bool IsExtensionsData(Element Elem)
		{
			return REXRevitParameters.ExtensionIds(Elem).Count > 0;
		}

		/// <summary>The ids of the extensions storing data on the element; Elements gets the element.</summary>
		public List<string> GetExtensionsIdFromElement(Element Elem, out List<Element> Elements)
		{
			Elements = new List<Element> { Elem };
			return REXRevitParameters.ExtensionIds(Elem);
		}
	}
}
