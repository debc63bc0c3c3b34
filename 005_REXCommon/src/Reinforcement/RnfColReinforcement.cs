namespace REX.Common.Reinforcement
{
	/// <summary>
	/// The reinforcement of a column section: main stirrups, bars and additional stirrups (with the
	/// number of their layers).
	/// </summary>
	public class RnfColReinforcement
	{
		public int intStirNum;
		public RnfStirrup[] Stir = new RnfStirrup[0];
		public int intBarNum;
		public RnfBar[] Bar = new RnfBar[0];
		public int intAddStirNum;
		public RnfStirrup[] AddStir;
		public int intAddStirLayerCount;
	}
}
