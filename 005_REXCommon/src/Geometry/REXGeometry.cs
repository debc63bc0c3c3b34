using System;

namespace REX.Common.Geometry
{
	/// <summary>
	/// Tolerances and small helpers of plane and space geometry.
	/// </summary>
	public static class REXGeometry
	{
		/// <summary>
		/// Lengths at or below this are taken as zero.
		/// </summary>
		public static double EpsilonLength = 1e-9;

		public static bool IsZero(double value)
		{
			return System.Math.Abs(value) <= EpsilonLength;
		}

		public static bool IsEqual(double a, double b)
		{
			return IsZero(a - b);
		}

		/// <summary>
		/// Turns the vector clockwise about the Z axis (seen from +Z) by the angle in radians;
		/// z is kept. For example (1, 0, 0) turned by pi/2 gives (0, -1, 0).
		/// </summary>
		public static double[] RotateXYClockwise(double[] vector, double angle)
		{
			double cos = System.Math.Cos(angle), sin = System.Math.Sin(angle);
			double z = vector.Length > 2 ? vector[2] : 0.0;
			return new double[] { vector[0] * cos + vector[1] * sin, -vector[0] * sin + vector[1] * cos, z };
		}
	}
}
