// Stand-in for the CAD host's element query (Autodesk.Revit.DB.FilteredElementCollector): filters
// the stand-in document's elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public class FilteredElementCollector : IEnumerable<Element>
	{
		private IEnumerable<Element> elements;

		/// <summary>
		/// Unlike the host, which throws when elements are read before any filter is applied, this
		/// stub returns every element, ordered by id.
		/// </summary>
		public FilteredElementCollector(Document document)
		{
			elements = document.Elements.OrderBy(e => e.Id.IntegerValue).ToList();
		}

		public FilteredElementCollector WhereElementIsElementType()
		{
			elements = elements.Where(e => e is ElementType);
			return this;
		}

		public FilteredElementCollector WhereElementIsNotElementType()
		{
			elements = elements.Where(e => !(e is ElementType));
			return this;
		}

		public FilteredElementCollector OfClass(Type type)
		{
			elements = elements.Where(e => type.IsInstanceOfType(e));
			return this;
		}

		public FilteredElementCollector OfCategory(BuiltInCategory category)
		{
			elements = elements.Where(e => e.Category != null && e.Category.Id != null && e.Category.Id.IntegerValue == (int)category);
			return this;
		}

		public IList<Element> ToElements() { return elements.ToList(); }
		public FilteredElementIterator GetElementIterator() { return new FilteredElementIterator(elements.ToList()); }

		public IEnumerator<Element> GetEnumerator() { return elements.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
