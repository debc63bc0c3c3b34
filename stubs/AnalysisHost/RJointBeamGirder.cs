// Stand-in for the analysis host's beam-to-girder joint (RobotOM): the joint the host has open, whose
// elements are the girder and the beams framing into it; the module reads the members from them.
namespace RobotOM
{
	public class RJointBeamGirder : RJointConnection
	{
		public override IRJointConnectionType ConnectionType { get { return IRJointConnectionType.I_JCT_BEAM_GIRDER; } }
	}
}
