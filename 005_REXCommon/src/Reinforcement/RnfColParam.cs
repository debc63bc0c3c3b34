namespace REX.Common.Reinforcement
{
	/// <summary>
	/// The column section the reinforcement lies in: the outline (flat x, y, z triples), the bar
	/// counts along B and H and the index of the first bar of the side along B.
	/// </summary>
	public class RnfColParam
	{
		public double[] dblOutline = new double[0];
		public int[] intNumBar;
		public int intNumBundle;
	}
}
