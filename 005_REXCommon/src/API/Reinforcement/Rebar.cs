namespace REX.API.Reinforcement
{
	/// <summary>
	/// A bar as the public API hands it over: name, diameter, bend diameter and material (a MaterialSteel or null).
	/// </summary>
	public class Rebar
	{
		public string Name { get; set; }
		public double Diameter { get; set; }
		public double BendDiameter { get; set; }
		public object MaterialBar { get; set; }
	}
}
