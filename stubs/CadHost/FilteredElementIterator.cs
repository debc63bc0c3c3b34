// Stand-in for the CAD host's element iterator (Autodesk.Revit.DB.FilteredElementIterator): walks
// the elements a collector kept.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
	public class FilteredElementIterator
	{
		private readonly IList<Element> elements;
		private int position = -1;

		internal FilteredElementIterator(IList<Element> elements) { this.elements = elements; }

		public void Reset() { position = -1; }
		public bool MoveNext() { return ++position < elements.Count; }
		public Element Current { get { return position >= 0 && position < elements.Count ? elements[position] : null; } }
	}
}
