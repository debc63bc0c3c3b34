namespace REX.API.Interfaces
{
	/// <summary>
	/// The spread footing's definition through the public API: its geometry and bar groups.
	/// </summary>
	public interface IReinforcementFootingSpread
	{
		REX.API.Reinforcement.FootingSpread.Geometry Geometry { get; }
		REX.API.Reinforcement.FootingSpread.BottomBars BottomBars { get; }
		REX.API.Reinforcement.FootingSpread.TopBars TopBars { get; }
		REX.API.Reinforcement.FootingSpread.Dowels Dowels { get; }
		REX.API.Reinforcement.FootingSpread.StirrupsInThePier StirrupsInThePier { get; }
	}
}
