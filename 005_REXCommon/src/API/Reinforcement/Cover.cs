namespace REX.API.Reinforcement
{
	/// <summary>
	/// A concrete cover as the public API hands it over.
	/// </summary>
	public class Cover
	{
		public string Name { get; set; }
		public double Distance { get; set; }
	}
}
