// Stand-in for the analysis host's application and open project (RobotOM): the structure, the
// joints (connections) and the preferences. The host program itself does not run here.
namespace RobotOM
{
	public partial class RobotApplication
	{
		public RobotApplication()
		{
			Project = new RobotProject();
			Interactive = 1;
			Running = this;
		}

		public RobotProject Project { get; private set; }

		/// <summary>1 while the host redraws and answers the user, 0 while a caller works on the model.</summary>
		public int Interactive { get; set; }
	}

	public class RobotProject : IRobotProject
	{
		public RobotProject()
		{
			Structure = new RobotStructure();
			Connections = new RJointConnectionServer(Structure);
			Preferences = new RobotPreferences();
		}

		public RobotStructure Structure { get; private set; }
		public RJointConnectionServer Connections { get; private set; }
		public RobotPreferences Preferences { get; private set; }

		/// <summary>The kind of project; a new project is a 3D structure.</summary>
		public IRobotProjectType Type { get; set; }

		/// <summary>The project's file; empty while it is not saved.</summary>
		public string FileName { get; set; } = "";
		IRobotStructure IRobotProject.Structure { get { return Structure; } }
		object IRobotProject.Connections { get { return Connections; } }
	}
}
