// Stand-in for the analysis host's knee joint parts (RobotOM): bolts, brackets, web plate, diagonal
// stiffener, welds, the materials of the parts and the code parameters. Lengths are in metres, angles
// in radians unless a unit is given; flags are 1 (yes) or 0 (no).
using System;

namespace RobotOM
{
	/// <summary>The end plate's bolts: rows and columns, spacings, bolts in each row, the bolt.</summary>
	public class RJointKneeBolts : RJointPart
	{
		public RJointKneeBolts()
		{
			DiameterName = "";
			ClassName = "";
			SpacingH = new RobotValuesArray();
			SpacingV = new RobotValuesArray();
			QuantityH = new RobotValuesArray();
		}

		public int Cols { get; set; }
		public int Rows { get; set; }

		/// <summary>The first row's distance from the plate's upper edge.</summary>
		public double Height1 { get; set; }

		public string DiameterName { get; set; }
		public string ClassName { get; set; }

		/// <summary>The diameter (m), which the host takes from its bolt table by DiameterName.</summary>
		public double Diameter { get; internal set; }

		/// <summary>The spacings between the bolt columns (from the web out) and between the rows.</summary>
		public RobotValuesArray SpacingH { get; private set; }
		public RobotValuesArray SpacingV { get; private set; }

		/// <summary>The number of bolts in each row.</summary>
		public RobotValuesArray QuantityH { get; private set; }

		public int EqualSpac { get; set; }
		public int Symmetry { get; set; }
		public IRJointBoltShearPortion ShearPortion { get; set; }
	}

	/// <summary>The bracket (haunch) at a flange of the beam: a web and a flange, or nothing.</summary>
	public class RJointKneeBracket : RJointPart
	{
		public RJointKneeBracket() { Material = ""; }

		public int Exist { get; set; }
		public double Height { get; set; }
		public double Length { get; set; }
		public double ThickWeb { get; set; }
		public double ThickFlange { get; set; }
		public double Width { get; set; }
		public string Material { get; set; }

		/// <summary>The bracket's angle, in radians.</summary>
		public double AngleExt { get; set; }

		public double get_AngleExt(IRJointAngleUnit unit) { return RJointAngles.From(AngleExt, unit); }

		public void set_AngleExt(IRJointAngleUnit unit, double value) { AngleExt = RJointAngles.To(value, unit); }
	}

	/// <summary>Angles kept in radians, given and taken in the unit asked for.</summary>
	internal static class RJointAngles
	{
		public static double From(double radians, IRJointAngleUnit unit) { return unit == IRJointAngleUnit.IRJAU_DEG ? radians * 180.0 / Math.PI : radians; }

		public static double To(double value, IRJointAngleUnit unit) { return unit == IRJointAngleUnit.IRJAU_DEG ? value * Math.PI / 180.0 : value; }
	}

	/// <summary>A weld's throat thickness.</summary>
	public class RJointKneeWeld : RJointPart
	{
		public double Thick { get; set; }
	}

	/// <summary>The plate on the column's web, one- or double-sided, with its welds.</summary>
	public class RJointKneeWebPlate : RJointPart
	{
		public RJointKneeWebPlate()
		{
			Material = "";
			WeldTran = new RJointKneeWeld();
			WeldLong = new RJointKneeWeld();
		}

		public IRJointWebType Type { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public double Thick { get; set; }
		public string Material { get; set; }
		public RJointKneeWeld WeldTran { get; private set; }
		public RJointKneeWeld WeldLong { get; private set; }
	}

	/// <summary>The diagonal stiffener of the column's web.</summary>
	public class RJointKneeStiffDiag : RJointPart
	{
		public RJointKneeStiffDiag() { Material = ""; }

		public IRJointStiffDiagType Type { get; set; }
		public double Thick { get; set; }
		public string Material { get; set; }
	}

	/// <summary>A named material.</summary>
	public class RJointMaterial : RJointPart
	{
		public RJointMaterial() { Name = ""; }

		public string Name { get; set; }
	}

	/// <summary>The materials of the knee's parts (IRJointKneeMaterials).</summary>
	public class RJointKneeMaterials : RJointPart
	{
		public RJointKneeMaterials()
		{
			Plate = "";
			WebStiffH = "";
			FlangeStiff = "";
			TensionPlateUp = "";
			TensionPlateLow = "";
		}

		public string Plate { get; set; }
		public string WebStiffH { get; set; }
		public string FlangeStiff { get; set; }
		public string TensionPlateUp { get; set; }
		public string TensionPlateLow { get; set; }
	}

	/// <summary>The knee's parameters of the Eurocode family of joint codes.</summary>
	public class RJointKneeCodeParamsEC32 : RJointPart
	{
		public RJointKneeCodeParamsEC32() { CategoryToShear = ""; }

		public string CategoryToShear { get; set; }
		public double BeamLengthForCalc { get; set; }
		public double RealBeamLength { get; set; }
		public double CoeffGammaM0 { get; set; }
		public double CoeffGammaM1 { get; set; }
		public double CoeffGammaM2 { get; set; }
		public double CoeffGammaM3 { get; set; }
		public double CoeffKsi { get; set; }
		public double CoeffMi { get; set; }
		public IRJointFrameType FrameType { get; set; }
		public IRJointGlobalAnalysisType GloblalAnalysisType { get; set; }
	}

	/// <summary>The knee's parameters of the Polish joint code.</summary>
	public class RJointKneeCodeParamsPN90 : RJointPart
	{
		public RJointKneeCodeParamsPN90() { Category = ""; }

		public string Category { get; set; }
		public int AutoCalc { get; set; }
		public int MultiVarLoad { get; set; }
		public double ConditionalFactor { get; set; }
		public double FrictionCoeff { get; set; }
		public double Bending_wt1 { get; set; }
		public double Bending_wt2 { get; set; }
		public double Bending_wt3 { get; set; }
		public double Bending_wt4 { get; set; }
		public double Bending_wr1 { get; set; }
		public double Bending_wr2 { get; set; }
		public double Bending_wr3 { get; set; }
		public double Bending_wr4 { get; set; }
		public double Tension_wt1 { get; set; }
		public double Tension_wt2 { get; set; }
		public double Tension_wt3 { get; set; }
		public double Tension_wr1 { get; set; }
		public double Tension_wr2 { get; set; }
		public double Tension_wr3 { get; set; }
	}

	/// <summary>The knee's parameters of the French joint code.</summary>
	public class RJointKneeCodeParamsCM66 : RJointPart
	{
		public IRJointBoltsCalculateType BoltsCalculate { get; set; }
		public IRJointColumnWebCalculateType ColumnWebCalculate { get; set; }
		public double FrictionCoeff { get; set; }
	}
}
