// Stand-in for the analysis host's application (RobotOM): its version, the RC beam or footing its RC module
// holds as current, and attaching to the running host (a new application object of a caller reaches the host that
// runs). The host program itself does not run here.
namespace RobotOM
{
	public partial class RobotApplication
	{
		/// <summary>The host's version, "major.minor.build.revision"; empty when unknown.</summary>
		public string Version { get; set; } = "";

		/// <summary>The RC beam open in the host's RC module; null when none is.</summary>
		public bbm.RCBeam CurrentConcreteBeam { get; set; }

		/// <summary>The RC footing open in the host's RC module; null when none is.</summary>
		public bsf.RCFoot CurrentConcreteFooting { get; set; }

		/// <summary>The host that runs (the last one started); null before one starts.</summary>
		public static RobotApplication Running { get; set; }
	}
}
