namespace REX.Common.Reinforcement
{
	/// <summary>
	/// A stirrup or tie in a section: its polyline points (flat x, y, z triples), the bar diameter
	/// and an id the pages use to find the row it belongs to.
	/// </summary>
	public class RnfStirrup
	{
		public int intID;
		public int intNumPts;
		public double[] dblPoints = new double[0];
		public double dblDiam;
		public bool bClosed;
	}
}
