// Stand-in for the analysis host's tube-truss joint (RobotOM): a welded joint of hollow-section truss
// members, a chord with diagonals and a post (joint types K, N, KT, X, Y, T), with brackets, transverse
// plates and chord web stiffeners. Lengths are in metres, angles in radians; flags are 1 (yes) or 0 (no).
namespace RobotOM
{
	public enum IRJointTubeTrussType
	{
		I_JTTT_K = 0,
		I_JTTT_N = 1,
		I_JTTT_KT = 2,
		I_JTTT_X = 3,
		I_JTTT_Y = 4,
		I_JTTT_T = 5
	}

	public class RJointTubeTruss : RJointConnection
	{
		public RJointTubeTruss()
		{
			Chord = new RJointProfile();
			Post = new RJointProfile();
			DiagonalLeft = new RJointTubeTrussDiagonal();
			DiagonalRight = new RJointTubeTrussDiagonal();
			DiagonalLeftLower = new RJointTubeTrussDiagonal();
			BracketHorizontal = new RJointTubeTrussPlate();
			BracketVertical = new RJointTubeTrussPlate();
			TransversePlate = new RJointTubeTrussPlate();
			TransversePlateLeft = new RJointTubeTrussPlate();
		}

		public override IRJointConnectionType ConnectionType { get { return IRJointConnectionType.I_JCT_TUBE; } }

		public IRJointTubeTrussType JointType { get; set; }

		public RJointProfile Chord { get; private set; }
		public RJointProfile Post { get; private set; }
		public RJointTubeTrussDiagonal DiagonalLeft { get; private set; }
		public RJointTubeTrussDiagonal DiagonalRight { get; private set; }
		/// <summary>The lower left diagonal of an X joint.</summary>
		public RJointTubeTrussDiagonal DiagonalLeftLower { get; private set; }

		/// <summary>The eccentricity of the members' axes' point from the chord axis.</summary>
		public double Eccentricity { get; set; }

		public RJointTubeTrussPlate BracketHorizontal { get; private set; }
		public RJointTubeTrussPlate BracketVertical { get; private set; }
		public RJointTubeTrussPlate TransversePlate { get; private set; }
		/// <summary>The transverse plate between the left diagonal and the post (KT).</summary>
		public RJointTubeTrussPlate TransversePlateLeft { get; private set; }

		public double WeldBrackets { get; set; }
		public double WeldStiffeners { get; set; }
		public double WeldTransversePlate { get; set; }
		public double WeldTransversePlateLeft { get; set; }

		public double StiffenersThickness { get; set; }
		public int StiffenerDiagonalLeft { get; set; }
		public int StiffenerDiagonalRight { get; set; }
		public int StiffenerPost { get; set; }

		/// <summary>On store the host takes the members' sections and materials from the bars (for a joint in the
		/// structure): the info's bars are the chord, the left diagonal, the right diagonal, the post and the lower
		/// left diagonal, in that order (0 for a member the joint has not).</summary>
		internal override void Complete(RJointConnectionInfo info, RobotStructure structure, RJointConnectionServer server)
		{
			if (info.DefType != IRJointConnectionDefType.I_JCDT_IN_STRUCTURE)
				return;
			RJointProfile[] members = { Chord, DiagonalLeft.Profile, DiagonalRight.Profile, Post, DiagonalLeftLower.Profile };
			for (int i = 0; i < members.Length && i < info.Elements.Count; i++)
			{
				RobotBar bar = structure.Bars.Get(info.Elements.Get(i + 1)) as RobotBar;
				if (bar == null)
					continue;
				members[i].BarNumber = bar.Number;
				IRobotLabel section = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
				IRobotLabel material = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
				if (section != null)
					members[i].Section = section.Name;
				if (material != null)
					members[i].Material = material.Name;
			}
		}
	}

	/// <summary>A diagonal of a tube-truss joint: its profile, its angle to the chord and its gap.</summary>
	public class RJointTubeTrussDiagonal : RJointPart
	{
		public RJointTubeTrussDiagonal()
		{
			Profile = new RJointProfile();
		}

		public RJointProfile Profile { get; private set; }
		public double Angle { get; set; }
		public double Gap { get; set; }
	}

	/// <summary>A plate of a tube-truss joint (bracket or transverse plate).</summary>
	public class RJointTubeTrussPlate : RJointPart
	{
		public RJointTubeTrussPlate()
		{
			Material = "";
		}

		public int Exist { get; set; }
		public double Length { get; set; }
		public double Height { get; set; }
		public double Thickness { get; set; }
		public string Material { get; set; }
	}
}
