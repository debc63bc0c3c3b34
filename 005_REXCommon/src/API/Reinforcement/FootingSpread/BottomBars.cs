namespace REX.API.Reinforcement.FootingSpread
{
	/// <summary>
	/// The bottom layer of the footing: bars along the length and across, their hooks, covers and spacings.
	/// </summary>
	public class BottomBars
	{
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
