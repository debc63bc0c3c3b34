/*
 * Stirrup shapes of the spread-footing API; the open bar, value 0, is the only one.
 */
namespace REX.API.Reinforcement.FootingSpread
{
	public enum StirrupShape { OpenBar = 0 }
}
