namespace REX.Common.Geometry
{
	/// <summary>
	/// A placement in space: origin and the three basis vectors (flat x, y, z arrays); identity by default.
	/// A point p goes to Origin + p[0] * BasisX + p[1] * BasisY + p[2] * BasisZ.
	/// </summary>
	public class TransformDbl
	{
		public double[] Origin = new double[] { 0, 0, 0 };
		public double[] BasisX = new double[] { 1, 0, 0 };
		public double[] BasisY = new double[] { 0, 1, 0 };
		public double[] BasisZ = new double[] { 0, 0, 1 };

		public TransformDbl()
		{
		}

		/// <summary>A copy of the placement.</summary>
		public TransformDbl(TransformDbl other)
		{
			Origin = (double[])other.Origin.Clone();
			BasisX = (double[])other.BasisX.Clone();
			BasisY = (double[])other.BasisY.Clone();
			BasisZ = (double[])other.BasisZ.Clone();
		}

		/// <summary>
		/// The vector v in this placement's basis (no shift).
		/// </summary>
		public double[] OfVector(double[] v)
		{
			double[] r = new double[3];
			for (int i = 0; i < 3; i++)
				r[i] = v[0] * BasisX[i] + v[1] * BasisY[i] + v[2] * BasisZ[i];
			return r;
		}

		/// <summary>
		/// The point p placed: turned into the basis and shifted by the origin.
		/// </summary>
		public double[] OfPoint(double[] p)
		{
			double[] r = OfVector(p);
			for (int i = 0; i < 3; i++)
				r[i] += Origin[i];
			return r;
		}

		/// <summary>
		/// A flat array of points (x0, y0, z0, x1 ...) placed point by point.
		/// </summary>
		public double[] OfPoints(double[] points)
		{
			if (points == null)
				return null;
			double[] r = new double[points.Length];
			for (int i = 0; i + 2 < points.Length; i += 3)
			{
				double[] p = OfPoint(new double[] { points[i], points[i + 1], points[i + 2] });
				r[i] = p[0]; r[i + 1] = p[1]; r[i + 2] = p[2];
			}
			return r;
		}
	}
}
