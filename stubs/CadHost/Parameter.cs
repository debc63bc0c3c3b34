// Stand-in for the CAD host's parameters, definitions and bindings (Autodesk.Revit.DB).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
	public enum StorageType { None = 0, Integer = 1, Double = 2, String = 3, ElementId = 4 }

	public enum BuiltInParameter
	{
		INVALID = -1,
		STRUCTURAL_BEAM_END0_RELEASE_CUT = -1001,
		STRUCTURAL_BEAM_END1_RELEASE_CUT = -1002,
		STRUCTURAL_BEAM_END0_HING = -1003,
		STRUCTURAL_BEAM_END1_HING = -1004,
		ALL_MODEL_INSTANCE_COMMENTS = -1010,
		ELEM_TYPE_PARAM = -1011,
		SLANTED_COLUMN_TYPE_PARAM = -1020,
		FLOOR_PARAM_IS_STRUCTURAL = -1021,
		STRUCTURAL_BEND_DIR_ANGLE = -1030,
		ALL_MODEL_MARK = -1040,
		REBAR_ELEM_IMAGE_URL = -1041,
		REBAR_TRAY_ID = -1042,
		REBAR_ELEM_HOOK_START_TYPE = -1043,
		REBAR_ELEM_HOOK_END_TYPE = -1044,
		REBAR_ELEM_QUANTITY_OF_BARS = -1045,
		REBAR_ELEM_BAR_SPACING = -1046,
	}

	public enum BuiltInParameterGroup { INVALID = -1, PG_DATA = 1, PG_STRUCTURAL = 2, PG_IDENTITY_DATA = 3, PG_CONSTRAINTS = 4 }

	public enum ParameterType { Invalid = 0, Text = 1, Integer = 2, Number = 3, Length = 4, YesNo = 10 }

	public enum BuiltInCategory
	{
		INVALID = -1,
		OST_StructuralColumns = -2001330,
		OST_StructuralFraming = -2001320,
		OST_StructuralFoundation = -2001300,
		OST_StructConnections = -2001040,
		OST_Walls = -2000011,
		OST_Floors = -2000032,
	}

	public abstract class Definition
	{
		public string Name { get; set; }
		public BuiltInParameterGroup ParameterGroup { get; set; }
		public ParameterType ParameterType { get; set; }
	}

	/// <summary>A parameter the host defines itself; BuiltInParameter is INVALID for project ones.</summary>
	public class InternalDefinition : Definition
	{
		public InternalDefinition() { BuiltInParameter = BuiltInParameter.INVALID; }

		public BuiltInParameter BuiltInParameter { get; set; }
	}

	/// <summary>A shared parameter, defined outside the host.</summary>
	public class ExternalDefinition : Definition { }

	public class Parameter
	{
		private object value;

		public Parameter(Definition definition, StorageType storageType, object value)
		{
			Definition = definition;
			StorageType = storageType;
			this.value = value;
		}

		public Definition Definition { get; private set; }
		public StorageType StorageType { get; private set; }
		public bool IsReadOnly { get; set; }

		/// <summary>The stored value, for transactions.</summary>
		internal object Value { get { return value; } set { this.value = value; } }

		public string AsString() { return value as string; }
		public double AsDouble() { return value is double ? (double)value : 0.0; }
		public int AsInteger() { return value is int ? (int)value : 0; }
		public ElementId AsElementId() { return value as ElementId ?? ElementId.InvalidElementId; }

		public bool Set(string newValue) { return Store(StorageType.String, newValue); }
		public bool Set(double newValue) { return Store(StorageType.Double, newValue); }
		public bool Set(int newValue) { return Store(StorageType.Integer, newValue); }
		public bool Set(ElementId newValue) { return Store(StorageType.ElementId, newValue); }

		/// <summary>Sets the value from its text; an id parameter given a text that is no id (such
		/// as "&lt;By Category&gt;") is set to no element.</summary>
		public bool SetValueString(string text)
		{
			double d;
			int i;
			switch (StorageType)
			{
				case StorageType.String: return Set(text);
				case StorageType.Double: return double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) && Set(d);
				case StorageType.Integer: return int.TryParse(text, out i) && Set(i);
				case StorageType.ElementId: return Set(int.TryParse(text, out i) ? new ElementId(i) : ElementId.InvalidElementId);
				default: return false;
			}
		}

		private bool Store(StorageType type, object newValue)
		{
			if (IsReadOnly || type != StorageType)
				return false;
			value = newValue;
			return true;
		}
	}

	public abstract class Binding { }

	public class InstanceBinding : Binding
	{
		public InstanceBinding(CategorySet categories) { Categories = categories; }

		public CategorySet Categories { get; private set; }
	}

	public class TypeBinding : Binding
	{
		public TypeBinding(CategorySet categories) { Categories = categories; }

		public CategorySet Categories { get; private set; }
	}

	public class BindingMap
	{
		private readonly List<KeyValuePair<Definition, Binding>> bindings = new List<KeyValuePair<Definition, Binding>>();

		public int Size { get { return bindings.Count; } }

		/// <summary>
		/// This stub always adds the pair and returns true, even for a definition it already holds;
		/// the host's Insert returns false for a definition already in the map.
		/// </summary>
		public bool Insert(Definition key, Binding item)
		{
			bindings.Add(new KeyValuePair<Definition, Binding>(key, item));
			return true;
		}

		public DefinitionBindingMapIterator ForwardIterator() { return new DefinitionBindingMapIterator(bindings); }
	}

	public class DefinitionBindingMapIterator
	{
		private readonly List<KeyValuePair<Definition, Binding>> bindings;
		private int position = -1;

		internal DefinitionBindingMapIterator(List<KeyValuePair<Definition, Binding>> bindings) { this.bindings = bindings; }

		public bool MoveNext() { return ++position < bindings.Count; }
		public Definition Key { get { return bindings[position].Key; } }
		public object Current { get { return bindings[position].Value; } }
	}
}
