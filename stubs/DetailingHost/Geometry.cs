// Stand-in for the detailing host's geometry (ASD.RbcsCommon.RBCSGeometry): points, vectors, planes
// (n.p + d = 0) and rigid placements (an origin and three unit axes).
using System;

namespace ASD.RbcsCommon.RBCSGeometry
{
	public class Point3d
	{
		public double x;
		public double y;
		public double z;

		public Point3d() { }

		public Point3d(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Point3d(Point3d p) : this(p.x, p.y, p.z) { }

		public double DistTo(Point3d p)
		{
			return Math.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y) + (p.z - z) * (p.z - z));
		}

		/// <summary>The distance to the plane, unsigned.</summary>
		public double DistTo(Plane plane)
		{
			return Math.Abs(plane.Normal.x * x + plane.Normal.y * y + plane.Normal.z * z + plane.d);
		}

		public Point3d MiddlePoint(Point3d p)
		{
			return new Point3d((x + p.x) / 2, (y + p.y) / 2, (z + p.z) / 2);
		}

		/// <summary>Places the point by the matrix: its axes and then its origin.</summary>
		public void TransformBy(Matrix3d m)
		{
			Point3d p = m.Apply(this, true);
			x = p.x;
			y = p.y;
			z = p.z;
		}

		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.###},{1:0.###},{2:0.###}", x, y, z); }
	}

	public class Vector3d
	{
		public double x;
		public double y;
		public double z;

		public Vector3d(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3d(Vector3d v) : this(v.x, v.y, v.z) { }

		/// <summary>The vector from one point to another.</summary>
		public Vector3d(Point3d from, Point3d to) : this(to.x - from.x, to.y - from.y, to.z - from.z) { }

		public double Length { get { return Math.Sqrt(x * x + y * y + z * z); } }

		/// <summary>Makes the vector one long.</summary>
		public void unitVector()
		{
			double length = Length;
			if (length <= 0)
				return;
			x /= length;
			y /= length;
			z /= length;
		}

		public void Invert()
		{
			x = -x;
			y = -y;
			z = -z;
		}

		public double Dot(Vector3d v) { return x * v.x + y * v.y + z * v.z; }

		/// <summary>The angle to the other vector, 0 to pi.</summary>
		public double AngleBy(Vector3d v)
		{
			double lengths = Length * v.Length;
			if (lengths <= 0)
				return 0;
			return Math.Acos(Math.Max(-1, Math.Min(1, Dot(v) / lengths)));
		}

		/// <summary>The cross product.</summary>
		public Vector3d ProdVector(Vector3d v)
		{
			return new Vector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
		}

		/// <summary>True when the vectors run the same or the opposite way.</summary>
		public bool IsParallel(Vector3d v)
		{
			double angle = AngleBy(v);
			return angle < 1e-6 || Math.PI - angle < 1e-6;
		}

		/// <summary>Turns the vector by the matrix's axes (no origin).</summary>
		public void TransformBy(Matrix3d m)
		{
			Point3d p = m.Apply(new Point3d(x, y, z), false);
			x = p.x;
			y = p.y;
			z = p.z;
		}

		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.###},{1:0.###},{2:0.###}", x, y, z); }
	}

	/// <summary>The plane of the points p with Normal.p + d = 0 (Normal one long).</summary>
	public class Plane
	{
		public double d;

		public Plane(Point3d point, Vector3d normal)
		{
			Normal = new Vector3d(normal);
			Normal.unitVector();
			d = -(Normal.x * point.x + Normal.y * point.y + Normal.z * point.z);
		}

		public Plane(Plane plane)
		{
			Normal = new Vector3d(plane.Normal);
			d = plane.d;
		}

		public Vector3d Normal { get; private set; }

		/// <summary>The plane's point nearest the origin.</summary>
		public Point3d PointOnPlane { get { return new Point3d(-d * Normal.x, -d * Normal.y, -d * Normal.z); } }

		/// <summary>The point the three planes share; null when two of them are parallel.</summary>
		public Point3d IntersectPlane(Plane b, Plane c)
		{
			Vector3d n1 = Normal, n2 = b.Normal, n3 = c.Normal;
			Vector3d n2n3 = n2.ProdVector(n3);
			double det = n1.Dot(n2n3);
			if (Math.Abs(det) < 1e-12)
				return null;
			Vector3d n3n1 = n3.ProdVector(n1);
			Vector3d n1n2 = n1.ProdVector(n2);
			return new Point3d(
				(-d * n2n3.x - b.d * n3n1.x - c.d * n1n2.x) / det,
				(-d * n2n3.y - b.d * n3n1.y - c.d * n1n2.y) / det,
				(-d * n2n3.z - b.d * n3n1.z - c.d * n1n2.z) / det);
		}
	}

	/// <summary>A rigid placement: an origin and three unit axes; points go from the placement's own
	/// coordinates to the world's.</summary>
	public class Matrix3d
	{
		public Matrix3d(Point3d origin, Vector3d x, Vector3d y, Vector3d z)
		{
			Origin = new Point3d(origin);
			XVector = new Vector3d(x);
			YVector = new Vector3d(y);
			ZVector = new Vector3d(z);
		}

		public Point3d Origin { get; private set; }
		public Vector3d XVector { get; private set; }
		public Vector3d YVector { get; private set; }
		public Vector3d ZVector { get; private set; }

		internal Point3d Apply(Point3d p, bool withOrigin)
		{
			double ox = withOrigin ? Origin.x : 0, oy = withOrigin ? Origin.y : 0, oz = withOrigin ? Origin.z : 0;
			return new Point3d(
				ox + p.x * XVector.x + p.y * YVector.x + p.z * ZVector.x,
				oy + p.x * XVector.y + p.y * YVector.y + p.z * ZVector.y,
				oz + p.x * XVector.z + p.y * YVector.z + p.z * ZVector.z);
		}

		/// <summary>The placement back: world coordinates to the placement's own (the axes transposed,
		/// the origin taken off).</summary>
		public Matrix3d Transpose()
		{
			Vector3d x = new Vector3d(XVector.x, YVector.x, ZVector.x);
			Vector3d y = new Vector3d(XVector.y, YVector.y, ZVector.y);
			Vector3d z = new Vector3d(XVector.z, YVector.z, ZVector.z);
			Matrix3d rotation = new Matrix3d(new Point3d(), x, y, z);
			Point3d o = rotation.Apply(Origin, false);
			return new Matrix3d(new Point3d(-o.x, -o.y, -o.z), x, y, z);
		}

		/// <summary>A point in the placement's coordinates to the world's.</summary>
		public void ToWCS(ref Point3d p) { p = Apply(p, true); }

		/// <summary>A world point to the placement's coordinates.</summary>
		public void FromWCS(ref Point3d p) { p = Transpose().Apply(p, true); }
	}
}
