/*
 * Shape of the column on a spread footing, with values 0 to 2.
 */
namespace REX.API.Reinforcement.FootingSpread
{
	public enum ColumnType { Rectangular = 0, Circular = 1, Other = 2 }
}
