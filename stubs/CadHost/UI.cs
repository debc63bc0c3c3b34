// Stand-in for the CAD host's command interface (Autodesk.Revit.UI, .UI.Selection, .Attributes,
// .ApplicationServices): the command a module implements, the data the host passes it, the active
// document and its selection. The host program itself does not run here.
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
	public enum Result { Cancelled = 1, Succeeded = 0, Failed = -1 }

	public interface IExternalCommand
	{
		Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
	}

	public class ExternalCommandData
	{
		public ExternalCommandData(UIApplication application) { Application = application; }

		public UIApplication Application { get; private set; }
	}

	public class UIApplication
	{
		public UIApplication(ApplicationServices.Application application, UIDocument activeUIDocument)
		{
			Application = application;
			ActiveUIDocument = activeUIDocument;
			if (activeUIDocument != null)
				activeUIDocument.Document.Application = application;
		}

		public ApplicationServices.Application Application { get; private set; }
		public UIDocument ActiveUIDocument { get; private set; }
	}

	public class UIDocument
	{
		public UIDocument(Document document) { Document = document; }

		public Document Document { get; private set; }
		/// <summary>The document's selection; every UIDocument of one document shares it.</summary>
		public Selection.Selection Selection { get { return new Selection.Selection(Document); } }
	}
}

namespace Autodesk.Revit.UI.Selection
{
	public class Selection
	{
		private readonly Document document;

		internal Selection(Document document) { this.document = document; }

		public ICollection<ElementId> GetElementIds() { return new List<ElementId>(document.SelectedIds); }

		public void SetElementIds(ICollection<ElementId> ids)
		{
			document.SelectedIds.Clear();
			document.SelectedIds.AddRange(ids);
		}
	}
}

namespace Autodesk.Revit.ApplicationServices
{
	public class Application
	{
		public string VersionNumber { get; set; }
	}
}

namespace Autodesk.Revit.DB
{
	/// <summary>The elements a command is given (to highlight on failure).</summary>
	public class ElementSet : IEnumerable
	{
		private readonly List<Element> elements = new List<Element>();

		public int Size { get { return elements.Count; } }
		public bool IsEmpty { get { return elements.Count == 0; } }
		/// <summary>
		/// This stub adds an element again when it already holds it and always returns true; the
		/// host's set keeps each element only once.
		/// </summary>
		public bool Insert(Element element) { elements.Add(element); return true; }
		public IEnumerator GetEnumerator() { return elements.GetEnumerator(); }
	}

	public enum DisplayUnit { METRIC = 0, IMPERIAL = 1 }
}

namespace Autodesk.Revit.Attributes
{
	using System;

	public enum TransactionMode { Automatic = 0, Manual = 1, ReadOnly = 2 }
	public enum RegenerationOption { Automatic = 0, Manual = 1 }
	public enum JournalingMode { UsingCommandData = 0, NoCommandData = 1 }

	[AttributeUsage(AttributeTargets.Class)]
	public class TransactionAttribute : Attribute
	{
		public TransactionAttribute(TransactionMode mode) { Mode = mode; }
		public TransactionMode Mode { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RegenerationAttribute : Attribute
	{
		public RegenerationAttribute(RegenerationOption option) { Option = option; }
		public RegenerationOption Option { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class JournalingAttribute : Attribute
	{
		public JournalingAttribute(JournalingMode mode) { Mode = mode; }
		public JournalingMode Mode { get; private set; }
	}
}
