// Stand-in for the analysis host's splice joint parts (RobotOM) that part 018's IRJointSplice
// (RobotOM.cs) names: a cover plate, a bolt set and the welds. Lengths are in metres; flags are
// 1 (yes) or 0 (no). "Primary" is the joint's first bar, "secondary" its second.
namespace RobotOM
{
	/// <summary>A cover plate of the web or of a flange (external or internal).</summary>
	public class RJointSplicePlate : RJointPart
	{
		public RJointSplicePlate()
		{
			Material = "";
		}

		public IRJointSplicePlateType Type { get; set; }
		public int Exist { get; set; }
		public int Center { get; set; }
		public int OneSided { get; set; }
		public double Length { get; set; }
		public double Width { get; set; }
		public double Thick { get; set; }
		public double DistanceFromEdgeOrPrimaryBarAxis { get; set; }
		public double DistanceFromSecondaryBarEdge { get; set; }
		public double DistanceFromPrimaryBarEdge { get; set; }
		public string Material { get; set; }
	}

	/// <summary>The bolts that join a plate to one bar, in rows and columns.</summary>
	public class RJointSpliceBolts : RJointPart
	{
		public RJointSpliceBolts()
		{
			DiameterName = "";
			ClassName = "";
		}

		public IRJointSpliceBoltsSetType SetType { get; set; }
		public string DiameterName { get; set; }
		public string ClassName { get; set; }

		/// <summary>The diameter (m) of DiameterName in the host's bolt table; the host works it out on store.</summary>
		public double Diameter { get; internal set; }

		public IRJointBoltShearPortion ShearPortion { get; set; }
		public IRJointSpliceBoltsConnectionCategory ConnectionCategory { get; set; }
		public double SlipFactor { get; set; }
		public double Ks { get; set; }
		public int Center { get; set; }
		public int Rows { get; set; }
		public int Cols { get; set; }
		public double DistanceFromHorizontalEdge { get; set; }
		public double DistanceFromVerticalEdge { get; set; }
		public double SpacingH { get; set; }
		public double SpacingV { get; set; }
	}

	/// <summary>The weld thicknesses of the welded plates, on the primary and the secondary bar.</summary>
	public class RJointSpliceWelds : RJointPart
	{
		public double WebThicknessPrimary { get; set; }
		public double WebThicknessSecondary { get; set; }
		public double UpperFlangeExternalThicknessPrimary { get; set; }
		public double UpperFlangeExternalThicknessSecondary { get; set; }
		public double UpperFlangeInternalThicknessPrimary { get; set; }
		public double UpperFlangeInternalThicknessSecondary { get; set; }
		public double LowerFlangeExternalThicknessPrimary { get; set; }
		public double LowerFlangeExternalThicknessSecondary { get; set; }
		public double LowerFlangeInternalThicknessPrimary { get; set; }
		public double LowerFlangeInternalThicknessSecondary { get; set; }
	}
}
