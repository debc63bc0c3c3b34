// Stand-in for the analysis host's beam-to-column joint (RobotOM): the joint the host has open, whose
// elements are the column and the beams framing into it.
namespace RobotOM
{
	public class RJointBeamColumn : RJointConnection
	{
		public override IRJointConnectionType ConnectionType { get { return IRJointConnectionType.I_JCT_BEAM_COLUMN; } }
	}
}
