// Stand-in for the CAD host's element classes (Autodesk.Revit.DB): plain objects holding what the
// model file gives them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
	public partial class Element
	{
		private readonly List<Parameter> parameters = new List<Parameter>();

		public virtual string Name { get; set; }
		public ElementId Id { get; set; }
		public ElementId LevelId { get; set; }
		public ElementId TypeId { get; set; }
		public Location Location { get; set; }
		public Category Category { get; set; }
		public Document Document { get; internal set; }
		public AnalyticalModel AnalyticalModel { get; set; }

		public ParameterSet Parameters { get { return new ParameterSet(parameters); } }

		/// <summary>
		/// The host's elements have no such method; here it replaces any parameter with the same
		/// definition name, so an element never holds two parameters of one name and
		/// LookupParameter finds the one added last.
		/// </summary>
		public Parameter AddParameter(Parameter parameter)
		{
			parameters.RemoveAll(p => p.Definition.Name == parameter.Definition.Name);
			parameters.Add(parameter);
			return parameter;
		}

		public Parameter LookupParameter(string name)
		{
			return parameters.FirstOrDefault(p => p.Definition.Name == name);
		}

		public Parameter get_Parameter(BuiltInParameter builtInParameter)
		{
			return parameters.FirstOrDefault(p => p.Definition is InternalDefinition && ((InternalDefinition)p.Definition).BuiltInParameter == builtInParameter)
				?? OwnValue(builtInParameter);
		}

		/// <summary>A built-in parameter the element answers from its own values (read only); null for none.</summary>
		internal virtual Parameter OwnValue(BuiltInParameter builtInParameter) { return null; }

		public AnalyticalModel GetAnalyticalModel() { return AnalyticalModel; }

		public ElementId GetTypeId() { return TypeId ?? ElementId.InvalidElementId; }
	}

	/// <summary>Types (symbols, wall and floor types) are the elements an element-type filter keeps.</summary>
	public class ElementType : Element { }

	public class ParameterSet : IEnumerable
	{
		private readonly List<Parameter> parameters;

		internal ParameterSet(List<Parameter> parameters) { this.parameters = parameters; }

		public int Size { get { return parameters.Count; } }
		public bool IsEmpty { get { return parameters.Count == 0; } }

		public IEnumerator GetEnumerator() { return parameters.GetEnumerator(); }
	}

	public class Category
	{
		public string Name { get; set; }
		public ElementId Id { get; set; }
	}

	public class CategorySet : IEnumerable
	{
		private readonly List<Category> categories = new List<Category>();

		public int Size { get { return categories.Count; } }
		public bool Insert(Category category) { categories.Add(category); return true; }
		public IEnumerator GetEnumerator() { return categories.GetEnumerator(); }
	}

	public class ProjectInfo : Element { }

	public class Family : Element
	{
		public bool IsCurtainPanelFamily { get; set; }
		public double CurtainPanelHorizontalSpacing { get; set; }
		public double CurtainPanelVerticalSpacing { get; set; }
		public string CurtainPanelTilePattern { get; set; }
		public bool IsConceptualMassFamily { get; set; }
		public bool IsInPlace { get; set; }
		public List<GeometryObject> Geometry { get; } = new List<GeometryObject>();
	}

	public class FamilySymbol : ElementType
	{
		public Family Family { get; set; }

		/// <summary>True once the type is made ready for placing (Activate).</summary>
		public bool IsActive { get; private set; }

		public void Activate() { IsActive = true; }
	}

	public class FamilyInstance : Element
	{
		public FamilySymbol Symbol { get; set; }
		public StructuralType StructuralType { get; set; }
		public StructuralMaterialType StructuralMaterialType { get; set; }
		public StructuralInstanceUsage StructuralUsage { get; set; }
		public bool IsSlantedColumn { get; set; }
		/// <summary>
		/// The host gives an instance's placement through GetTransform(); here it is a settable
		/// property, holding whatever transform NewFamilyInstance or the caller put in it.
		/// </summary>
		public Transform Transform { get; set; }
	}

	public class FloorType : ElementType
	{
		public bool IsFoundationSlab { get; set; }
	}

	public class Floor : Element
	{
		public FloorType FloorType { get; set; }
	}

	public enum WallKind { Unknown = -1, Basic = 0, Curtain = 1, Stacked = 2 }

	public class WallType : ElementType
	{
		public WallKind Kind { get; set; }
		public double Width { get; set; }
	}

	public class Wall : Element
	{
		public WallType WallType { get; set; }
		public double Width { get { return WallType != null ? WallType.Width : 0; } }
		public XYZ Orientation { get; set; }
		public StructuralWallUsage StructuralUsage { get; set; }
	}

	/// <summary>A group of elements.</summary>
	public class Group : Element
	{
		public List<ElementId> Members { get; } = new List<ElementId>();

		public ICollection<ElementId> GetMemberIds() { return new List<ElementId>(Members); }
	}

	/// <summary>An opening cut in a wall, floor or roof.</summary>
	public class Opening : Element { }

	/// <summary>A strip footing under a wall.</summary>
	public class WallFoundation : Element { }

	public class Level : Element
	{
		public double Elevation { get; set; }
		public double ProjectElevation { get; set; }
	}

	public class Grid : Element
	{
		public Curve Curve { get; set; }
	}

	public class Material : Element
	{
		public Color Color { get; set; }
		public int Transparency { get; set; }
		public StructuralAssetClass StructuralAssetClass { get; set; }
	}

	/// <summary>How much detail a view (or a geometry query) shows.</summary>
	public enum ViewDetailLevel { Fine = 3 }

	/// <summary>
	/// Only some of the host's view types are defined here; the host's enum also has others, such
	/// as schedules and drawing sheets.
	/// </summary>
	public enum ViewType { Undefined = 0, FloorPlan = 1, CeilingPlan = 2, Elevation = 3, ThreeD = 4, Section = 117 }

	public class View : Element
	{
		public Level GenLevel { get; set; }
		public ViewType ViewType { get; set; }
	}

	public class View3D : View { }

	public class Color
	{
		public Color(byte red, byte green, byte blue) { Red = red; Green = green; Blue = blue; }

		public byte Red { get; private set; }
		public byte Green { get; private set; }
		public byte Blue { get; private set; }
	}
}

namespace Autodesk.Revit.DB.Architecture
{
	public class Door : FamilyInstance { }
}
