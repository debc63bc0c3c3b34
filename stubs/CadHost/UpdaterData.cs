// Stand-in for the CAD host's updater data (Autodesk.Revit.DB.UpdaterData): what the host hands a dynamic
// updater after a change: the document and the elements the change modified.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
	public class UpdaterData
	{
		private readonly Document document;
		private readonly List<ElementId> modified;

		public UpdaterData(Document document, IEnumerable<ElementId> modifiedElementIds)
		{
			this.document = document;
			modified = new List<ElementId>(modifiedElementIds);
		}

		public Document GetDocument() { return document; }

		public ICollection<ElementId> GetModifiedElementIds() { return new List<ElementId>(modified); }
	}
}
