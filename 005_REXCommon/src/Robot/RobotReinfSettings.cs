namespace REX.Common.Robot
{
	/// <summary>
	/// What reinforcement written to (or read from) an RC element of the analysis host goes by: the
	/// concrete code the shape codes depend on, the bar and shape databases, whether the host's
	/// reinforcement is frozen, and the longitudinal and transverse steel grades (strengths in Pa).
	/// </summary>
	public class RobotReinfSettings
	{
		public string ReinfCode = "";
		public string BarDbName = "";
		public string ShapeDbName = "";
		public bool IsFreezed;
		public string LongSteelName = "";
		public string TranSteelName = "";
		public double LongSteelStrength;
		public double TranSteelStrength;
	}
}
