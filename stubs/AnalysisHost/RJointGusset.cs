// Stand-in for the analysis host's gusset-plate cross-bracing joint (RobotOM): up to four diagonals
// (upper left, upper right, lower right, lower left) meet on one gusset plate, each bolted or welded,
// each a profile with its angle, eccentricity and position, and its connector (bolts or welds). Lengths
// in metres, angles in degrees; flags are 1 (yes) or 0 (no).
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
	public interface IRJointGussetCross : IRJointConnection
	{
		RJointGussetDiagonale DiagLeftUpper { get; }
		RJointGussetDiagonale DiagRightUpper { get; }
		RJointGussetDiagonale DiagRightLower { get; }
		RJointGussetDiagonale DiagLeftLower { get; }
	}

	public interface IRJointGussetDiagonale
	{
		RJointProfile Profile { get; }
	}

	/// <summary>The type of cut of the diagonals at the plate: which pair runs through (is not cut).</summary>
	public enum IRJointGussetCrossCutType { I_JGCCT_UL_LR = 0, I_JGCCT_LL_UR = 1, I_JGCCT_ALL_CUT = 2 }

	public class RJointGussetCross : RJointConnection, IRJointGussetCross
	{
		public RJointGussetCross()
		{
			DiagLeftUpper = new RJointGussetDiagonale();
			DiagRightUpper = new RJointGussetDiagonale();
			DiagRightLower = new RJointGussetDiagonale();
			DiagLeftLower = new RJointGussetDiagonale();
		}

		public override IRJointConnectionType ConnectionType { get { return IRJointConnectionType.I_JCT_GUSSET_CROSS; } }

		public RJointGussetDiagonale DiagLeftUpper { get; private set; }
		public RJointGussetDiagonale DiagRightUpper { get; private set; }
		public RJointGussetDiagonale DiagRightLower { get; private set; }
		public RJointGussetDiagonale DiagLeftLower { get; private set; }

		public IRJointGussetCrossCutType CutType { get; set; }

		/// <summary>1: one shear-plane option (ShearPlaneThreaded) for all the bolts.</summary>
		public int ShearPlaneForAll { get; set; }
		public int ShearPlaneThreaded { get; set; }

		/// <summary>The bolt classes of the host's bolt table.</summary>
		public RobotNamesArray BoltsClassVector
		{
			get
			{
				List<string> classes;
				return new RobotNamesArray(Owner != null && Owner.BoltClasses.TryGetValue(0, out classes) ? classes : new List<string>());
			}
		}

		/// <summary>The bolt diameters' names of the host's bolt table.</summary>
		public RobotNamesArray BoltsDimensionNamesVector
		{
			get { return new RobotNamesArray(Diameters(Owner).Select(d => d.Key)); }
		}

		/// <summary>The bolt diameters of the host's bolt table, in metres.</summary>
		public RobotValuesArray BoltsDimensionsVector
		{
			get { return new RobotValuesArray(Diameters(Owner).Select(d => d.Value)); }
		}

		/// <summary>The diagonals in the order the joint's bars are listed: upper left, upper right, lower right,
		/// lower left.</summary>
		internal IEnumerable<RJointGussetDiagonale> Diagonals
		{
			get { return new[] { DiagLeftUpper, DiagRightUpper, DiagRightLower, DiagLeftLower }; }
		}

		/// <summary>On store the host takes the sections and materials of the joint's bars (for a joint in the
		/// structure) into the existing diagonals, in the order above, and puts the joint at the node they share.</summary>
		internal override void Complete(RJointConnectionInfo info, RobotStructure structure, RJointConnectionServer server)
		{
			if (info.DefType != IRJointConnectionDefType.I_JCDT_IN_STRUCTURE)
				return;
			int element = 1;
			foreach (RJointGussetDiagonale diagonal in Diagonals.Where(d => d.Exist > 0))
			{
				if (element > info.Elements.Count)
					break;
				RobotBar bar = structure.Bars.Get(info.Elements.Get(element++)) as RobotBar;
				if (bar == null)
					continue;
				diagonal.Profile.BarNumber = bar.Number;
				IRobotLabel section = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
				IRobotLabel material = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
				if (section != null)
					diagonal.Profile.Section = section.Name;
				if (material != null)
					diagonal.Profile.Material = material.Name;
				if (info.Node <= 0)
					info.Node = bar.StartNode;
			}
		}

		private static List<KeyValuePair<string, double>> Diameters(RJointConnectionServer server)
		{
			List<KeyValuePair<string, double>> diameters;
			return server != null && server.BoltDiameters.TryGetValue(0, out diameters) ? diameters : new List<KeyValuePair<string, double>>();
		}
	}

	/// <summary>One diagonal of the gusset joint: its profile (section, material, bar), angle to the chord,
	/// eccentricity, position of the section (by the joint's position numbers) and its connector.</summary>
	public class RJointGussetDiagonale : RJointPart, IRJointGussetDiagonale
	{
		public RJointGussetDiagonale()
		{
			Profile = new RJointProfile();
			Connector = new RJointGussetConnector();
		}

		public RJointProfile Profile { get; private set; }
		public RJointGussetConnector Connector { get; private set; }

		public int Exist { get; set; }
		/// <summary>1: bolted to the plate; 0: welded.</summary>
		public int Bolted { get; set; }
		public double Angle { get; set; }
		public double Eccentricity { get; set; }
		public int Position { get; set; }
	}

	/// <summary>The connector of a diagonal: a row of bolts (class, diameter, count, spacings, end and edge
	/// distances e1, e2) or welds (throats a, b, lengths l1, l2).</summary>
	public class RJointGussetConnector : RJointPart
	{
		public RJointGussetConnector()
		{
			Spacings = new RobotValuesArray();
			ClassName = "";
			DiameterName = "";
		}

		public string ClassName { get; set; }
		public string DiameterName { get; set; }
		public int Number { get; set; }
		public RobotValuesArray Spacings { get; private set; }
		public double E1 { get; set; }
		public double E2 { get; set; }
		public int Threaded { get; set; }
		public double WeldA { get; set; }
		public double WeldB { get; set; }
		public int WeldBExist { get; set; }
		public double WeldL1 { get; set; }
		public double WeldL2 { get; set; }
	}
}
