// Stand-in for the analysis host's application interface (RobotOM), which callers cast the
// application to.
namespace RobotOM
{
	public interface IRobotApplication
	{
		RobotProject Project { get; }
	}

	public partial class RobotApplication : IRobotApplication
	{
	}
}
