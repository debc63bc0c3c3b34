namespace REX.Common.Steel.Connections
{
	/// <summary>
	/// The host a steel connection is edited in.
	/// </summary>
	public enum ESteelConnectionContext
	{
		Revit = 0,
		REXSteelRevit = Revit,
		Robot = 1,
		REXSteelRobot = Robot,
		/// <summary>The detailing host.</summary>
		REXSteelASD = 2,
	}
}
