namespace REX.API
{
	/// <summary>
	/// A reinforcement module's definition (for a spread footing an IReinforcementFootingSpread).
	/// </summary>
	public interface IReinforcement
	{
		object Definition { get; }
	}
}
