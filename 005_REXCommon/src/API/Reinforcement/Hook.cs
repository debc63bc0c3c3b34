namespace REX.API.Reinforcement
{
	/// <summary>
	/// A hook as the public API hands it over: name, angle (radians) and straight length factor.
	/// </summary>
	public class Hook
	{
		public string Name { get; set; }
		public double Angle { get; set; }
		public double LengthFactory { get; set; }
	}
}
