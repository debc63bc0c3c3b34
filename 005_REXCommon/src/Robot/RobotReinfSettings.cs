using REX.API.Reinforcement;

namespace REX.Common.Robot
{
	/// <summary>
	/// What reinforcement written to (or read from) an RC element of the analysis host goes by: the
	/// reinforcement settings (concrete code the shape codes depend on, the bar and shape databases,
	/// whether the host's reinforcement is frozen, the longitudinal and transverse steel grades)
	/// with the grades' strengths (Pa).
	/// </summary>
	public class RobotReinfSettings : ReinforcementSettings
	{
		public double LongSteelStrength;
		public double TranSteelStrength;

		public RobotReinfSettings()
		{
		}

		/// <summary>Settings with the values of the given ones (none: the defaults).</summary>
		public RobotReinfSettings(ReinforcementSettings Settings)
		{
			CopyFrom(Settings);
			RobotReinfSettings robot = Settings as RobotReinfSettings;
			if (robot != null)
			{
				LongSteelStrength = robot.LongSteelStrength;
				TranSteelStrength = robot.TranSteelStrength;
			}
		}
	}
}
