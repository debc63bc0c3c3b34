namespace Rcad.Common
{
	/// <summary>
	/// A vector in space, from one point to another.
	/// </summary>
	public class RCADVector
	{
		public double X, Y, Z;

		public RCADVector(double X, double Y, double Z)
		{
			this.X = X;
			this.Y = Y;
			this.Z = Z;
		}

		public RCADVector(RCADPoint From, RCADPoint To)
			: this(To.X - From.X, To.Y - From.Y, To.Z - From.Z)
		{
		}

		/// <summary>
		/// The unit vector square to this one in the XY plane (turned a quarter clockwise, seen
		/// from +Z, as the next edge of a footing's clockwise outline): for a bar along X, the -Y
		/// direction its copies are spread along.
		/// </summary>
		public RCADVector Normal
		{
			get
			{
				double length = System.Math.Sqrt(X * X + Y * Y);
				return length > 0 ? new RCADVector(Y / length, -X / length, 0.0) : new RCADVector(0.0, 0.0, 0.0);
			}
		}

		public double[] ToArray()
		{
			return new double[] { X, Y, Z };
		}
	}
}
