/*
 * Layout of the footing's dowels, with values 0 to 2.
 */
namespace REX.API.Reinforcement.FootingSpread
{
	public enum DowelType { Ortogonal = 0, Radial = 1, Hexagonal = 2 }
}
