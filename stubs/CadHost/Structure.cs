// Stand-in for the CAD host's structural classes (Autodesk.Revit.DB.Structure): analytical models,
// boundary conditions and loads, as plain objects.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
	public enum StructuralType { NonStructural = 0, Beam = 1, Brace = 2, Column = 3, Footing = 4, UnknownFraming = 5 }

	public enum StructuralMaterialType { Undefined = 0, Steel = 1, Concrete = 2, Wood = 3, Other = 4, PrecastConcrete = 5 }

	public enum StructuralInstanceUsage { Undefined = 0, Column = 1, Girder = 2, Joist = 3, Purlin = 4, Brace = 5, HorizontalBracing = 6, Other = 7 }

	public enum StructuralWallUsage { NonBearing = 0, Bearing = 1, Shear = 2, Combined = 3 }

	public enum AnalyzeAs { NotApplicable = -1, Hanger = 0, Gravity = 1, Lateral = 2, Mat = 3, SlabOneWay = 4, NotForModelBehavior = 5, SlabTwoWay = 6 }

	public class AnalyticalModel : Element
	{
		public XYZ Point { get; set; }
		public Curve Curve { get; set; }
		public AnalyzeAs AnalyzeAs { get; set; }

		public bool IsSinglePoint() { return Point != null; }
		/// <summary>
		/// GetPoint and GetCurve give null here when the model has no point or curve; the host
		/// throws for a model that is not a single point or a single curve.
		/// </summary>
		public XYZ GetPoint() { return Point; }
		public bool IsSingleCurve() { return Curve != null; }
		public Curve GetCurve() { return Curve; }
		public AnalyzeAs GetAnalyzeAs() { return AnalyzeAs; }

		/// <summary>The element this is the analytical model of (in the same document); invalid when none is.</summary>
		public ElementId GetElementId()
		{
			Element element = Document != null ? Document.Elements.FirstOrDefault(e => e.AnalyticalModel == this) : null;
			return element != null ? element.Id : ElementId.InvalidElementId;
		}
	}

	public class BoundaryConditions : Element { }

	public class LoadBase : Element
	{
		public Element HostElement { get; set; }
		public string LoadCaseName { get; set; }
		public string LoadCategoryName { get; set; }
		public string LoadNatureName { get; set; }
	}

	public class PointLoad : LoadBase
	{
		public XYZ ForceVector { get; set; }
		public XYZ MomentVector { get; set; }
		public XYZ Point { get; set; }
	}

	public class LineLoad : LoadBase
	{
		public XYZ StartPoint { get; set; }
		public XYZ EndPoint { get; set; }
		public XYZ ForceVector1 { get; set; }
		public XYZ ForceVector2 { get; set; }
		public XYZ MomentVector1 { get; set; }
		public XYZ MomentVector2 { get; set; }
		public bool IsProjected { get; set; }
		public bool IsUniform { get; set; }
	}

	public class AreaLoad : LoadBase
	{
		private readonly List<List<Curve>> loops = new List<List<Curve>>();

		public XYZ ForceVector1 { get; set; }
		public XYZ ForceVector2 { get; set; }
		public XYZ ForceVector3 { get; set; }
		public int NumRefPoints { get; set; }

		public IList<List<Curve>> GetLoops() { return loops; }
	}
}
