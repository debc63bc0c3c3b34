namespace REX.API.Reinforcement.FootingSpread
{
	/// <summary>
	/// The dowels from the footing into the column (made when Checked).
	/// </summary>
	public class Dowels
	{
		public bool Checked { get; set; }
		public DowelType Type { get; set; }
		public Rebar Bar { get; set; }
		public Hook HookBottom { get; set; }
		public Hook HookTop { get; set; }
		public Cover Cover { get; set; }
		public int NumberBarWidth { get; set; }
		public int NumberBarHeight { get; set; }
		public double AnchorageLengthInColumn { get; set; }
		public double AnchorageLenghtInFooting { get; set; }
	}
}
