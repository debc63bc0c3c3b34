// Stand-in for the analysis host's splice joint parts (RobotOM) that part 018's IRJointSplice
// (RobotOM.cs) names: a plate, a bolt set and the welds. Their members come with the splice module.
namespace RobotOM
{
	public class RJointSplicePlate : RJointPart { }

	public class RJointSpliceBolts : RJointPart { }

	public class RJointSpliceWelds : RJointPart { }
}
