// Stand-in for the analysis host's project interfaces (RobotOM), through which callers reach the
// structure, its bars and the joints.
namespace RobotOM
{
	public interface IRobotProject
	{
		IRobotStructure Structure { get; }

		/// <summary>The joint server (IRJointConnectionServer).</summary>
		object Connections { get; }

		RobotPreferences Preferences { get; }
	}

	public interface IRobotStructure
	{
		/// <summary>The bar server (IRobotBarServer).</summary>
		object Bars { get; }
	}

	public interface IRobotBarServer
	{
		int Exist(int number);

		IRobotDataObject Get(int number);
	}

	public interface IRJointConnectionServer
	{
		RJointConnectionInfo GetInfo(int number);

		IRJointConnection Get(int number);

		IRJointConnection Create(IRJointConnectionType type);

		RJointConnectionInfo CreateInfo();

		void Delete(int number);
	}
}
