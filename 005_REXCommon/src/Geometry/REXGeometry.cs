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

		/// <summary>
		/// Differences of plain values at or below this are taken as zero.
		/// </summary>
		public const double EpsilonDouble = 1e-9;

		/// <summary>
		/// Angles (radians) closer than this are taken as equal.
		/// </summary>
		public const double EpsilonRadian = 1e-6;

		/// <summary>
		/// The index-th point (x, y, z) of a flat array of coordinates: x0, y0, z0, x1, y1, z1 ...
		/// </summary>
		public static double[] GetXYZ(double[] coords, int index)
		{
			return new double[] { coords[3 * index], coords[3 * index + 1], coords[3 * index + 2] };
		}

		public static double[] Subtract(double[] a, double[] b)
		{
			return new double[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
		}

		/// <summary>
		/// The box around a flat array of points: min x, y, z, then max x, y, z.
		/// </summary>
		public static double[] GetBoundaryBox(double[] points)
		{
			double[] box = new double[] { double.MaxValue, double.MaxValue, double.MaxValue, double.MinValue, double.MinValue, double.MinValue };
			for (int i = 0; i + 2 < points.Length; i += 3)
				for (int k = 0; k < 3; k++)
				{
					box[k] = System.Math.Min(box[k], points[i + k]);
					box[k + 3] = System.Math.Max(box[k + 3], points[i + k]);
				}
			return box;
		}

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

		/// <summary>
		/// RotateXYClockwise of each point of a flat list of coordinates (x, y, z, x, y, z …).
		/// </summary>
		public static double[] RotateXYClockwiseManyPoints(double[] points, double angle)
		{
			double[] result = new double[points.Length];
			for (int i = 0; i + 1 < points.Length; i += 3)
			{
				double[] p = RotateXYClockwise(new double[] { points[i], points[i + 1], i + 2 < points.Length ? points[i + 2] : 0.0 }, angle);
				result[i] = p[0];
				result[i + 1] = p[1];
				if (i + 2 < points.Length)
					result[i + 2] = p[2];
			}
			return result;
		}

		public static double GetLength(double[] vector)
		{
			return System.Math.Sqrt(vector[0] * vector[0] + vector[1] * vector[1] + vector[2] * vector[2]);
		}

		/// <summary>
		/// The vector made one long; a zero vector stays as it is.
		/// </summary>
		public static double[] GetUnitVector(double[] vector)
		{
			double length = GetLength(vector);
			if (IsZero(length))
				return new double[] { vector[0], vector[1], vector[2] };
			return new double[] { vector[0] / length, vector[1] / length, vector[2] / length };
		}

		public static double[] CrossProduct(double[] a, double[] b)
		{
			return new double[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
		}

		/// <summary>
		/// Whether the lines a1-a2 and b1-b2 meet (within EpsilonLength); point gets where. Infinite:
		/// the lines run on past their points, else the point must lie on both segments. Parallel
		/// lines do not meet.
		/// </summary>
		public static bool IsIntersectionLine3D(double[] a1, double[] a2, double[] b1, double[] b2, bool infinite, ref double[] point)
		{
			REXxyz p = new REXxyz(a1), u = new REXxyz(a2) - p;
			REXxyz q = new REXxyz(b1), v = new REXxyz(b2) - q;
			REXxyz w = p - q;
			double a = u.DotProduct(u), b = u.DotProduct(v), c = v.DotProduct(v), d = u.DotProduct(w), e = v.DotProduct(w);
			double denominator = a * c - b * b;
			if (IsZero(a) || IsZero(c) || System.Math.Abs(denominator) <= 1e-12 * a * c)
				return false;
			double s = (b * e - c * d) / denominator;
			double t = (a * e - b * d) / denominator;
			REXxyz onA = p + u * s, onB = q + v * t;
			if ((onA - onB).GetLength() > EpsilonLength)
				return false;
			if (!infinite && (s < -EpsilonLength || s > 1 + EpsilonLength || t < -EpsilonLength || t > 1 + EpsilonLength))
				return false;
			point = ((onA + onB) * 0.5).getDblArray();
			return true;
		}

		/// <summary>
		/// Whether the point lies on the segment from start to end (within EpsilonLength).
		/// </summary>
		public static bool IsPointOnLine(REXxyz start, REXxyz end, REXxyz point)
		{
			REXxyz line = end - start;
			double length = line.GetLength();
			if (IsZero(length))
				return (point - start).GetLength() <= EpsilonLength;
			double along = (point - start).DotProduct(line) / length;
			REXxyz foot = start + line * (along / length);
			return (point - foot).GetLength() <= EpsilonLength && along >= -EpsilonLength && along <= length + EpsilonLength;
		}

		public static double[] Add(double[] a, double[] b)
		{
			return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
		}

		public static double GetDistance(double[] a, double[] b)
		{
			return GetLength(Subtract(a, b));
		}

		public static double MinVal(double[] values)
		{
			double min = values[0];
			foreach (double v in values)
				min = System.Math.Min(min, v);
			return min;
		}

		public static double DegreesToRadians(double degrees)
		{
			return degrees * System.Math.PI / 180.0;
		}

		/// <summary>
		/// The angle in whole degrees (rounded).
		/// </summary>
		public static int RadiansToDegrees(double radians)
		{
			return (int)System.Math.Round(radians * 180.0 / System.Math.PI);
		}

		/// <summary>
		/// A point given in the placement's basis (coordinates along BasisX, BasisY, BasisZ from its
		/// origin) as a point of the frame the placement sits in.
		/// </summary>
		public static double[] TransformSinglePt2Global(double[] point, TransformDbl tran)
		{
			return tran.OfPoint(point);
		}

		/// <summary>
		/// Turns the vector anticlockwise about the Z axis (seen from +Z) by the angle in radians.
		/// </summary>
		public static double[] RotateXYAntiClockwise(double[] vector, double angle)
		{
			return RotateXYClockwise(vector, -angle);
		}

		/// <summary>
		/// True if the two points (or vectors) differ by no more than EpsilonRadian in each coordinate.
		/// </summary>
		public static bool PointsAreAlmostEqual(double[] a, double[] b)
		{
			for (int i = 0; i < 3; i++)
				if (System.Math.Abs(a[i] - b[i]) > EpsilonRadian)
					return false;
			return true;
		}

		/// <summary>
		/// The unit normal of the face through three points: (p2 - p1) x (p3 - p2), made one long.
		/// </summary>
		public static double[] CrossProductFace(double[] p1, double[] p2, double[] p3)
		{
			return GetUnitVector(CrossProduct(Subtract(p2, p1), Subtract(p3, p2)));
		}

		/// <summary>
		/// True if the polygon (flat x, y, z list, seen from +Z) runs clockwise: its signed area is negative.
		/// </summary>
		public static bool IsClockwiseOrientation(double[] polygon)
		{
			int n = polygon.Length / 3;
			double area = 0.0;
			for (int i = 0; i < n; i++)
			{
				int j = (i + 1) % n;
				area += polygon[3 * i] * polygon[3 * j + 1] - polygon[3 * j] * polygon[3 * i + 1];
			}
			return area < 0.0;
		}

		/// <summary>
		/// The side of the line start-end the point lies on, in XY: 1 left (anticlockwise), -1 right,
		/// 0 on the line.
		/// </summary>
		public static int IsPointOnLineXY(double[] start, double[] end, double[] point)
		{
			double cross = (end[0] - start[0]) * (point[1] - start[1]) - (end[1] - start[1]) * (point[0] - start[0]);
			if (System.Math.Abs(cross) <= EpsilonLength)
				return 0;
			return cross > 0 ? 1 : -1;
		}

		/// <summary>
		/// The vector's components along the placement's basis (the basis is orthonormal).
		/// </summary>
		public static double[] TransformVector2Local(double[] vector, TransformDbl transform)
		{
			return new double[] { Dot(vector, transform.BasisX), Dot(vector, transform.BasisY), Dot(vector, transform.BasisZ) };
		}

		public static double[] TransformVector2Global(double[] vector, TransformDbl transform)
		{
			return transform.OfVector(vector);
		}

		/// <summary>
		/// The point in the placement's own coordinates.
		/// </summary>
		public static double[] TransformSinglePt2Local(double[] point, TransformDbl transform)
		{
			return TransformVector2Local(Subtract(point, transform.Origin), transform);
		}

		private static double Dot(double[] a, double[] b)
		{
			return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
		}
	}
}
