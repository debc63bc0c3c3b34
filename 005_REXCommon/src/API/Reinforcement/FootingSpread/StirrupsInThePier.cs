namespace REX.API.Reinforcement.FootingSpread
{
	/// <summary>
	/// The stirrups of the pier (made when Checked).
	/// </summary>
	public class StirrupsInThePier
	{
		public bool Checked { get; set; }
		public StirrupShape Type { get; set; }
		public Rebar Bar { get; set; }
		public Hook Hook { get; set; }
		public Cover Cover { get; set; }
		public double Space { get; set; }
	}
}
