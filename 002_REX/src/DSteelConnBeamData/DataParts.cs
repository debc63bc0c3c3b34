using REX.Common.Robot.Tools;

namespace REX.DSteelConnBeamData
{
	public partial class Data
	{
		/// <summary>One side's angle: its section, length, offset from the beam's top (or centred), position and joints.</summary>
		public class AngleParams
		{
			public bool exist = true;
			public SectionParams section = new SectionParams();
			public RexDouble length = new RexDouble(0.2);
			public double distance = 0.05;
			public bool center = true;
			public Position position = Position.OVER;
			public FixType joint2main = FixType.bolted;
			public FixType joint2beam = FixType.bolted;

			public void Copy(AngleParams a)
			{
				exist = a.exist;
				section.Copy(a.section);
				length.val = a.length.val;
				distance = a.distance;
				center = a.center;
				position = a.position;
				joint2main = a.joint2main;
				joint2beam = a.joint2beam;
			}
		}

		/// <summary>One side's plate: height (along the beam's depth), length, thickness, offset, material and joint.</summary>
		public class PlateParams
		{
			public bool exist;
			public RexDouble height = new RexDouble(0.2);
			public double length = 0.1;
			public double thick = 0.01;
			public double dist = 0.05;
			public bool center = true;
			public bool oneSided = true;
			public string materialName = "";
			public FixType joint2beam = FixType.bolted;

			public void Copy(PlateParams p)
			{
				exist = p.exist;
				height.val = p.height.val;
				length = p.length;
				thick = p.thick;
				dist = p.dist;
				center = p.center;
				oneSided = p.oneSided;
				materialName = p.materialName;
				joint2beam = p.joint2beam;
			}
		}

		/// <summary>A stiffener's cuts: top, bottom, edge and length of the cut.</summary>
		public class CutsParams
		{
			public double top = 0.01;
			public double bottom = 0.01;
			public double edge = 0.01;
			public double length = 0.02;

			public void Copy(CutsParams c)
			{
				top = c.top;
				bottom = c.bottom;
				edge = c.edge;
				length = c.length;
			}
		}

		/// <summary>One side's stiffener: width (its height along the web), length, thickness, cuts, material and joint.</summary>
		public class StiffParams
		{
			public RexDouble width = new RexDouble(0.3);
			public double length = 0.1;
			public double thick = 0.01;
			public CutsParams cutsParams = new CutsParams();
			public string materialName = "";
			public FixType joint2beam = FixType.bolted;

			public void Copy(StiffParams s)
			{
				width.val = s.width.val;
				length = s.length;
				thick = s.thick;
				cutsParams.Copy(s.cutsParams);
				materialName = s.materialName;
				joint2beam = s.joint2beam;
			}
		}

		/// <summary>One seat (upper or lower): its section, length, position and joints.</summary>
		public class SeatParams
		{
			public bool exist = true;
			public SectionParams section = new SectionParams();
			public RexDouble length = new RexDouble(0.15);
			public Position position = Position.left;
			public FixType joint2main = FixType.bolted;
			public FixType joint2beam = FixType.bolted;

			public void Copy(SeatParams s)
			{
				exist = s.exist;
				section.Copy(s.section);
				length.val = s.length.val;
				position = s.position;
				joint2main = s.joint2main;
				joint2beam = s.joint2beam;
			}
		}

		/// <summary>One side's seats: the seat type (L or T) and the upper and lower seats.</summary>
		public class SeatsParams
		{
			public enum SeatType { seatL, seatT }

			public SeatType seatType = SeatType.seatL;
			public SeatParams upper = new SeatParams();
			public SeatParams lower = new SeatParams();

			public void Copy(SeatsParams s)
			{
				seatType = s.seatType;
				upper.Copy(s.upper);
				lower.Copy(s.lower);
			}
		}

		/// <summary>One bracket (upper or lower): width, length, thickness, material and joint.</summary>
		public class BracketParams
		{
			public RexDouble width = new RexDouble(0.1);
			public RexDouble length = new RexDouble(0.1);
			public double thick = 0.01;
			public string materialName = "";
			public FixType joint2beam = FixType.bolted;

			public void Copy(BracketParams b)
			{
				width.val = b.width.val;
				length.val = b.length.val;
				thick = b.thick;
				materialName = b.materialName;
				joint2beam = b.joint2beam;
			}
		}

		/// <summary>One side's brackets, upper and lower.</summary>
		public class BracketsParams
		{
			public BracketParams upper = new BracketParams();
			public BracketParams lower = new BracketParams();

			public void Copy(BracketsParams b)
			{
				upper.Copy(b.upper);
				lower.Copy(b.lower);
			}
		}

		/// <summary>One side's welds (throat thicknesses) of the plates, angles and stiffeners.</summary>
		public class WeldsParams
		{
			public double mainPlate = 0.004;
			public WeldType mainPlateType = WeldType.fillet;
			public double plateBeam = 0.004;
			public double mainAngle = 0.004;
			public double angleBeam = 0.004;
			public double stiffBeam = 0.004;

			public void Copy(WeldsParams w)
			{
				mainPlate = w.mainPlate;
				mainPlateType = w.mainPlateType;
				plateBeam = w.plateBeam;
				mainAngle = w.mainAngle;
				angleBeam = w.angleBeam;
				stiffBeam = w.stiffBeam;
			}
		}

		/// <summary>One side's welds of the seats and brackets.</summary>
		public class SBWeldsParams
		{
			public double mainUpperSeat = 0.004;
			public double upperSeatBeam = 0.004;
			public double mainLowerSeat = 0.004;
			public double lowerSeatBeam = 0.004;
			public double mainUpperBracket = 0.004;
			public double upperBracketBeam = 0.004;
			public double mainLowerBracket = 0.004;
			public double lowerBracketBeam = 0.004;
			public WeldType columnBracketUpperType = WeldType.fillet;
			public WeldType columnBracketLowerType = WeldType.fillet;

			public void Copy(SBWeldsParams w)
			{
				mainUpperSeat = w.mainUpperSeat;
				upperSeatBeam = w.upperSeatBeam;
				mainLowerSeat = w.mainLowerSeat;
				lowerSeatBeam = w.lowerSeatBeam;
				mainUpperBracket = w.mainUpperBracket;
				upperBracketBeam = w.upperBracketBeam;
				mainLowerBracket = w.mainLowerBracket;
				lowerBracketBeam = w.lowerBracketBeam;
				columnBracketUpperType = w.columnBracketUpperType;
				columnBracketLowerType = w.columnBracketLowerType;
			}
		}

		/// <summary>A bolt group: rows and columns, edge distances and pitches, class, diameter, shear plane.</summary>
		public class BoltsParams
		{
			public int rows = 2;
			public int cols = 1;
			public double dist_e1 = 0.04;
			public double dist_e2 = 0.04;
			public double dist_p = 0.07;
			public double dist_p2 = 0.07;
			public bool symmetry = true;
			public string className = "";
			public string diameterName = "";
			public ShearPortionType shearPortion = ShearPortionType.unthreaded;

			public void Copy(BoltsParams b)
			{
				rows = b.rows;
				cols = b.cols;
				dist_e1 = b.dist_e1;
				dist_e2 = b.dist_e2;
				dist_p = b.dist_p;
				dist_p2 = b.dist_p2;
				symmetry = b.symmetry;
				className = b.className;
				diameterName = b.diameterName;
				shearPortion = b.shearPortion;
			}
		}

		/// <summary>A beam's cuts at the girder: the notches at its top and bottom.</summary>
		public class BeamParams
		{
			public double cutUp;
			public double cutDown;

			public void Copy(BeamParams b)
			{
				cutUp = b.cutUp;
				cutDown = b.cutDown;
			}
		}
	}
}
