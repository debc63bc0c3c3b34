// Stand-in for the analysis host's tie joint parts (RobotOM): stiffeners, end plates, connectors (bolts
// and welds), and the tie's enums. Lengths are in metres; flags are 1 (yes) or 0 (no).
namespace RobotOM
{
	public enum IRJointTieStiffenersType
	{
		I_JTST_STIFFENERS_NO = 0,
		I_JTST_STIFFENERS_RADIAL = 1,
		I_JTST_STIFFENERS_RADIAL_2BOLTS = 2,
		I_JTST_STIFFENERS_VERTICAL = 3,
		I_JTST_STIFFENERS_HORIZONTAL = 4,
		I_JTST_STIFFENERS_VERTICAL_AND_HORIZONTAL = 5,
	}

	public enum IRJointTieBoltsArrangementType
	{
		I_JTBAT_BOLTS_ARRANGEMENT_RECTANGULAR = 0,
		I_JTBAT_BOLTS_ARRANGEMENT_EDGE = 1,
		I_JTBAT_BOLTS_ARRANGEMENT_STAGGERED = 2,
		I_JTBAT_BOLTS_ARRANGEMENT_CIRCULAR = 3,
	}

	public enum IRJointTieBoltsConnectionCategory
	{
		I_JTBCC_BOLTS_CONNECTION_CATEGORY_D = 0,
		I_JTBCC_BOLTS_CONNECTION_CATEGORY_E = 1,
		I_JTBCC_BOLTS_CONNECTION_CATEGORY_F = 2,
	}

	public enum IRJointWeldType { I_JWT_FILLET = 0, I_JWT_BUTT = 1 }

	public class RJointTieStiffeners : RJointPart
	{
		public RJointTieStiffeners() { Material = ""; }

		public IRJointTieStiffenersType Type { get; set; }
		public double Heigth { get; set; }
		public double Length { get; set; }
		public double Thickness { get; set; }
		public double CutVertical { get; set; }
		public double CutHorizontal { get; set; }
		public string Material { get; set; }
	}

	/// <summary>The end plates (a circular plate's diameter is its width).</summary>
	public class RJointTiePlates : RJointPart
	{
		public RJointTiePlates() { Material = ""; }

		public double Length { get; set; }
		public double Width { get; set; }
		public double Thick { get; set; }
		public string Material { get; set; }
	}

	public class RJointTieConnectors : RJointPart
	{
		public RJointTieConnectors()
		{
			Bolts = new RJointTieBolts();
			Welds = new RJointTieWelds();
		}

		public RJointTieBolts Bolts { get; private set; }
		public RJointTieWelds Welds { get; private set; }
	}

	public class RJointTieBolts : RJointPart
	{
		public RJointTieBolts()
		{
			DiameterName = "";
			ClassName = "";
		}

		public string DiameterName { get; set; }
		public string ClassName { get; set; }

		/// <summary>The diameter (m), which the host takes from its bolt table by DiameterName.</summary>
		public double Diameter { get; internal set; }

		public IRJointTieBoltsConnectionCategory ConnectionCategory { get; set; }
		public IRJointTieBoltsArrangementType Arrangement { get; set; }
		public int HorizontalNumber { get; set; }
		public int VerticalNumber { get; set; }

		/// <summary>The number of bolts of a circular arrangement.</summary>
		public int CircularNumber { get; set; }

		public double HorizontalSpacing { get; set; }
		public double VerticalSpacing { get; set; }
		public int HorizontalSpacingInputByDistanceFromEdge { get; set; }
		public int VerticalSpacingInputByDistanceFromEdge { get; set; }
		public double DistanceFromHorizontalRectPlateEdge { get; set; }
		public double DistanceFromVerticalRectPlateEdge { get; set; }
		public double DistanceFromHorizontalRectProfileEdge { get; set; }
		public double DistanceFromVerticalRectProfileEdge { get; set; }
		public double DistanceFromCirclePlateEdge { get; set; }
	}

	/// <summary>Weld throats (a_w: bars to plates, a_s: stiffeners) and weld types.</summary>
	public class RJointTieWelds : RJointPart
	{
		public double a_w { get; set; }
		public double a_s { get; set; }
		public IRJointWeldType BarsType { get; set; }
		public IRJointWeldType StiffenersType { get; set; }
	}
}
