// Stand-in for the analysis host's beam-to-girder joint (RobotOM): the joint the host has open, whose
// elements are the girder and the beams framing into it; the module reads the members from them.
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
	public class RJointBeamGirder : RJointConnection
	{
		public override IRJointConnectionType ConnectionType { get { return IRJointConnectionType.I_JCT_BEAM_GIRDER; } }

		/// <summary>The bolt classes and diameter names of the host's bolt table.</summary>
		public RobotNamesArray BoltsClassVector
		{
			get
			{
				List<string> classes;
				return new RobotNamesArray(Owner != null && Owner.BoltClasses.TryGetValue(0, out classes) ? classes : new List<string>());
			}
		}

		public RobotNamesArray BoltsDimensionNamesVector
		{
			get
			{
				List<KeyValuePair<string, double>> diameters;
				return new RobotNamesArray(Owner != null && Owner.BoltDiameters.TryGetValue(0, out diameters) ? diameters.Select(d => d.Key) : new string[0]);
			}
		}
	}
}
