using System;

namespace REX.Common.Geometry
{
	/// <summary>
	/// A point or vector in 3D. The fields are public and callers move points in place, so
	/// anything that keeps a point takes a copy of it.
	/// </summary>
	public class REXxyz
	{
		public double x;
		public double y;
		public double z;

		public REXxyz()
		{
		}

		public REXxyz(double x, double y)
			: this(x, y, 0.0)
		{
		}

		public REXxyz(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public REXxyz(REXxyz other)
			: this(other.x, other.y, other.z)
		{
		}

		/// <summary>
		/// Takes the first three values of the array (x, y, z); a shorter array leaves the rest at 0.
		/// </summary>
		public REXxyz(double[] coords)
		{
			if (coords.Length > 0) x = coords[0];
			if (coords.Length > 1) y = coords[1];
			if (coords.Length > 2) z = coords[2];
		}

		public double GetLength()
		{
			return System.Math.Sqrt(x * x + y * y + z * z);
		}

		/// <summary>
		/// The vector scaled to length 1; a zero vector stays zero.
		/// </summary>
		public REXxyz GetUnitVector()
		{
			double length = GetLength();
			if (REXGeometry.IsZero(length))
				return new REXxyz(this);
			return new REXxyz(x / length, y / length, z / length);
		}

		public REXxyz CrossProduct(REXxyz other)
		{
			return new REXxyz(y * other.z - z * other.y, z * other.x - x * other.z, x * other.y - y * other.x);
		}

		public double DotProduct(REXxyz other)
		{
			return x * other.x + y * other.y + z * other.z;
		}

		public static REXxyz operator +(REXxyz a, REXxyz b)
		{
			return new REXxyz(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static REXxyz operator -(REXxyz a, REXxyz b)
		{
			return new REXxyz(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static REXxyz operator *(REXxyz a, double factor)
		{
			return new REXxyz(a.x * factor, a.y * factor, a.z * factor);
		}

		public static REXxyz operator *(double factor, REXxyz a)
		{
			return a * factor;
		}

		public REXxyz Subtract(REXxyz other)
		{
			return this - other;
		}

		/// <summary>
		/// The coordinates as { x, y, z }.
		/// </summary>
		public double[] getDblArray()
		{
			return new double[] { x, y, z };
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.######}, {1:0.######}, {2:0.######})", x, y, z);
		}
	}
}
