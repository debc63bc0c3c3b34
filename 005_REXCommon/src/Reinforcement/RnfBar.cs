namespace REX.Common.Reinforcement
{
	/// <summary>
	/// A longitudinal bar in a section: its centre (one x, y, z triple) and diameter.
	/// </summary>
	public class RnfBar
	{
		public double[] dblPoints = new double[3];
		public double dblDiam;
	}
}
