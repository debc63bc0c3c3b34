namespace REX.API.Reinforcement.FootingSpread
{
	/// <summary>
	/// The top layer of the footing (made when Checked).
	/// </summary>
	public class TopBars
	{
		public bool Checked { get; set; }
		public Rebar BarLongitudinal { get; set; }
		public Rebar BarTransversal { get; set; }
		public Hook HookLongitudinal { get; set; }
		public Hook HookTransversal { get; set; }
		public Cover Cover { get; set; }
		public Cover CoverLongitudinal { get; set; }
		public Cover CoverTransversal { get; set; }
		public double SpaceLongitudinal { get; set; }
		public double SpaceTransversal { get; set; }
	}
}
