/*
 * Section shapes of the spread-footing API, each with a fixed integer value.
 */
namespace REX.API.Reinforcement.FootingSpread
{
	public enum SectionType { Rectangular = 0, Step = 1, Trapeze = 2 }
}
