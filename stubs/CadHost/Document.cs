// Stand-in for the CAD host's document (Autodesk.Revit.DB): an in-memory list of elements and
// parameter bindings. The host program itself does not run here.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public class Document
	{
		private readonly Dictionary<int, Element> elements = new Dictionary<int, Element>();
		private int nextId = 1;

		public Document()
		{
			ParameterBindings = new BindingMap();
		}

		public string Title { get; set; }
		/// <summary>The application the document is open in (set when a UIApplication opens it).</summary>
		public Autodesk.Revit.ApplicationServices.Application Application { get; internal set; }
		public ProjectInfo ProjectInformation { get { return elements.Values.OfType<ProjectInfo>().FirstOrDefault(); } }
		public BindingMap ParameterBindings { get; private set; }

		public IEnumerable<Element> Elements { get { return elements.Values; } }
		public Autodesk.Revit.Creation.Document Create { get { return new Autodesk.Revit.Creation.Document(this); } }

		/// <summary>Adds the element under its own id, or under the next free id when it has none.</summary>
		public T Add<T>(T element) where T : Element
		{
			if (element.Id == null || element.Id.IntegerValue <= 0)
				element.Id = new ElementId(nextId);
			if (element.Id.IntegerValue >= nextId)
				nextId = element.Id.IntegerValue + 1;
			element.Document = this;
			elements[element.Id.IntegerValue] = element;
			return element;
		}

		public bool Remove(ElementId id)
		{
			return id != null && elements.Remove(id.IntegerValue);
		}

		/// <summary>The unit system the document shows values in.</summary>
		public DisplayUnit DisplayUnitSystem { get; set; }

		/// <summary>The ids the user selected (shared by the document's UIDocuments).</summary>
		internal List<ElementId> SelectedIds { get; } = new List<ElementId>();

		/// <summary>What a transaction restores on rollback: the elements and their parameter values.</summary>
		internal class State
		{
			public Dictionary<int, Element> Elements;
			public Dictionary<Parameter, object> Values;
			public int NextId;
		}

		internal State Record()
		{
			return new State
			{
				Elements = new Dictionary<int, Element>(elements),
				Values = elements.Values.SelectMany(e => e.Parameters.Cast<Parameter>()).ToDictionary(p => p, p => p.Value),
				NextId = nextId,
			};
		}

		internal void Restore(State state)
		{
			elements.Clear();
			foreach (KeyValuePair<int, Element> pair in state.Elements)
				elements.Add(pair.Key, pair.Value);
			foreach (KeyValuePair<Parameter, object> pair in state.Values)
				pair.Key.Value = pair.Value;
			nextId = state.NextId;
		}

		/// <summary>Deletes the element and what rests on it (a family's types, a type's instances).</summary>
		public ICollection<ElementId> Delete(ElementId id)
		{
			Element element = GetElement(id);
			List<ElementId> deleted = new List<ElementId>();
			if (element == null)
				return deleted;
			elements.Remove(id.IntegerValue);
			deleted.Add(id);
			foreach (Element dependent in elements.Values.Where(e => (e is FamilySymbol && ((FamilySymbol)e).Family == element) || (e is FamilyInstance && ((FamilyInstance)e).Symbol == element)).ToList())
				deleted.AddRange(Delete(dependent.Id));
			return deleted;
		}

		public Element GetElement(ElementId id)
		{
			Element element;
			return id != null && elements.TryGetValue(id.IntegerValue, out element) ? element : null;
		}
	}

	public class ElementId
	{
		public static readonly ElementId InvalidElementId = new ElementId(-1);

		public ElementId(int id) { IntegerValue = id; }

		public int IntegerValue { get; private set; }

		public override bool Equals(object obj)
		{
			ElementId other = obj as ElementId;
			return other != null && other.IntegerValue == IntegerValue;
		}

		public override int GetHashCode() { return IntegerValue; }
		public override string ToString() { return IntegerValue.ToString(); }
	}
}
