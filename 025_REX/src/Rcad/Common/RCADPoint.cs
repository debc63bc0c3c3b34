namespace Rcad.Common
{
	/// <summary>
	/// A point in space (x, y, z).
	/// </summary>
	public class RCADPoint
	{
		public double X, Y, Z;

		public RCADPoint(double[] Coords)
		{
			X = Coords[0];
			Y = Coords.Length > 1 ? Coords[1] : 0.0;
			Z = Coords.Length > 2 ? Coords[2] : 0.0;
		}
	}
}
