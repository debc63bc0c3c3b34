// Stand-in for the analysis host's column-base joint parts (RobotOM): plates, stiffeners, anchors,
// wedge, welds, foundation and angles. Lengths are in metres; flags are 1 (yes) or 0 (no).
namespace RobotOM
{
	/// <summary>A plate (base, upper plate, washer, bearing): whether it is there, and its size.</summary>
	public class RJointPlate : RJointPart
	{
		public int Exist { get; set; }
		public double Length { get; set; }
		public double Width { get; set; }
		public double Thick { get; set; }
	}

	/// <summary>The foot plate: how the column is joined to it, the anchors' hole diameter, a centred anchor.</summary>
	public class RJointFootPlate : RJointPlate
	{
		public IRJointFootPlateType Type { get; set; }
		public double Diameter { get; set; }
		public int CenterAnchor { get; set; }
	}

	public class RJointBearingPlate : RJointPlate
	{
		public double ThickBearingBar { get; set; }
	}

	/// <summary>The plate at the anchors' lower end.</summary>
	public class RJointAnchorPlate : RJointPlate
	{
		public RJointAnchorPlate() { Material = ""; }

		public IRJointAnchorPlateType Type { get; set; }
		public string Material { get; set; }
	}

	/// <summary>A simple or trapezoid stiffener.</summary>
	public class RJointFootStiff : RJointPart
	{
		public IRJointFootStiffType Type { get; set; }
		public double Height { get; set; }
		public double Length { get; set; }
		public double Width { get; set; }
		public double Thick { get; set; }
		public double CutHorizontal { get; set; }
		public double CutVertical { get; set; }
	}

	public class RJointComplexStiff : RJointPart
	{
		public double Height { get; set; }
		public double Length { get; set; }
		public double ThickPlateHor { get; set; }
		public double ThickStiff { get; set; }
	}

	/// <summary>A vertical or horizontal stiffener of a pinned base's welded complement.</summary>
	public class RJointStiff : RJointPart
	{
		public double Length { get; set; }
		public double WidthSpacing { get; set; }
		public double Thick { get; set; }
	}

	public class RJointAnchor : RJointPart
	{
		public RJointAnchor()
		{
			Tige = new RJointAnchorTige();
			AnchorPlate = new RJointAnchorPlate();
			Bolts = new RJointAnchorBolts();
		}

		public IRJointAnchorType Type { get; set; }
		public RJointAnchorTige Tige { get; private set; }
		public RJointAnchorPlate AnchorPlate { get; private set; }
		public RJointAnchorBolts Bolts { get; private set; }
	}

	/// <summary>The lengths of the anchor rod's segments.</summary>
	public class RJointAnchorTige : RJointPart
	{
		public double Length1 { get; set; }
		public double Length2 { get; set; }
		public double Length3 { get; set; }
		public double Length4 { get; set; }
	}

	public class RJointAnchorBolts : RJointPart
	{
		public RJointAnchorBolts()
		{
			ClassName = "";
			MaterialName = "";
			DiameterName = "";
			VecSpacingH = new RobotValuesArray();
			VecSpacingV = new RobotValuesArray();
		}

		public string ClassName { get; set; }
		public string MaterialName { get; set; }
		public string DiameterName { get; set; }

		/// <summary>The diameter in millimetres, which the host takes from its bolt table by DiameterName.</summary>
		public int Diameter { get; internal set; }

		/// <summary>The bolt's gross area (m²), worked out by the host from the diameter.</summary>
		public double Area { get; internal set; }

		public int Cols { get; set; }
		public int Rows { get; set; }
		public double SpacingH { get; set; }
		public double SpacingV { get; set; }
		public RobotValuesArray VecSpacingH { get; private set; }
		public RobotValuesArray VecSpacingV { get; private set; }
		public bool EqualSpacingH { get; set; }
		public bool EqualSpacingV { get; set; }
		public double Distance { get; set; }
		public double Friction { get; set; }
		public IRJointBoltShearPortion ShearPortion { get; set; }
		public IRJointFootBoltsArrangement Arrangement { get; set; }
	}

	public class RJointWedge : RJointPart
	{
		public RJointWedge()
		{
			Profile = new RJointProfile();
			XTypeMaterial = "";
		}

		public IRJointWedgeType Type { get; set; }
		public double Length { get; set; }
		public double Width { get; set; }
		public double Thick { get; set; }

		/// <summary>The section of a profile wedge.</summary>
		public RJointProfile Profile { get; private set; }

		/// <summary>The material of a cross (X) wedge.</summary>
		public string XTypeMaterial { get; set; }
	}

	public class RJointWeld : RJointPart
	{
		public double Thick { get; set; }
	}

	public class RJointColumnBaseWelds : RJointPart
	{
		public RJointColumnBaseWelds()
		{
			FootPlate = new RJointWeld();
			Wedge = new RJointWeld();
			Stiff = new RJointWeld();
			Washer = new RJointWeld();
			Bearing = new RJointWeld();
		}

		public RJointWeld FootPlate { get; private set; }
		public RJointWeld Wedge { get; private set; }
		public RJointWeld Stiff { get; private set; }
		public RJointWeld Washer { get; private set; }
		public RJointWeld Bearing { get; private set; }
	}

	/// <summary>The concrete footing under the base, with the grout layer and the code coefficients.</summary>
	public class RJointFoundation : RJointPart
	{
		public RJointFoundation() { Material = ""; }

		public double Height { get; set; }
		public double Length { get; set; }
		public double Width { get; set; }
		public double Tg { get; set; }
		public string Material { get; set; }
		public double GroutLayer_fckg { get; set; }
		public double GroutLayer_cfd { get; set; }
		public int IsCracked { get; set; }
		public RJointCoeffPunchingMethodType CoeffPunchingMethod { get; set; }
		public int IsCoeffSteelConcreteManual { get; set; }
		public double CoeffSteelConcreteManual { get; set; }
		public IRJointCalcTypeCoeffK CalcTypeCoeffK { get; set; }
		public double CoeffK { get; set; }
	}

	public interface IRJointColumnSquare
	{
		RJointProfile Profile { get; }
	}

	/// <summary>The angles that tie a pinned base's column to the foot plate, and their bolts.</summary>
	public class RJointColumnSquare : RJointPart, IRJointColumnSquare
	{
		public RJointColumnSquare()
		{
			Profile = new RJointProfile();
			DiameterName = "";
			ClassName = "";
		}

		public RJointProfile Profile { get; private set; }
		public double Length { get; set; }
		public string DiameterName { get; set; }
		public string ClassName { get; set; }
		public int Number { get; set; }
		public double Distance { get; set; }
		public double Spacing { get; set; }
	}
}
