// Stand-in for the CAD host's solid geometry (Autodesk.Revit.DB): a solid made between two
// polygons, its plane faces, its volume, and the transform an instance is placed with.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public abstract class GeometryObject { }

	public abstract class Face : GeometryObject
	{
		public abstract double Area { get; }
	}

	/// <summary>A plane face: its corners in order, the normal pointing out of the solid.</summary>
	public class PlanarFace : Face
	{
		internal PlanarFace(IList<XYZ> vertices)
		{
			Vertices = vertices.ToList();
			XYZ newell = Newell(Vertices);
			double length = Math.Sqrt(newell.X * newell.X + newell.Y * newell.Y + newell.Z * newell.Z);
			FaceNormal = length > 0 ? new XYZ(newell.X / length, newell.Y / length, newell.Z / length) : XYZ.Zero;
			area = 0.5 * length;
		}

		private readonly double area;

		public IList<XYZ> Vertices { get; private set; }
		public XYZ Origin { get { return Vertices[0]; } }
		public XYZ FaceNormal { get; private set; }
		public override double Area { get { return area; } }

		/// <summary>Twice the polygon's area times its unit normal.</summary>
		internal static XYZ Newell(IList<XYZ> points)
		{
			double x = 0, y = 0, z = 0;
			for (int i = 0; i < points.Count; i++)
			{
				XYZ a = points[i], b = points[(i + 1) % points.Count];
				x += (a.Y - b.Y) * (a.Z + b.Z);
				y += (a.Z - b.Z) * (a.X + b.X);
				z += (a.X - b.X) * (a.Y + b.Y);
			}
			return new XYZ(x, y, z);
		}
	}

	public class Solid : GeometryObject
	{
		internal Solid(List<PlanarFace> faces)
		{
			Faces = faces.Cast<Face>().ToList();
			double volume = 0;
			foreach (PlanarFace face in faces)
			{
				IList<XYZ> v = face.Vertices;
				for (int i = 1; i + 1 < v.Count; i++)
					volume += Dot(v[0], Cross(v[i], v[i + 1])) / 6.0;
			}
			Volume = volume;
		}

		public IList<Face> Faces { get; private set; }
		public double Volume { get; private set; }
		public double SurfaceArea { get { return Faces.Sum(f => f.Area); } }

		internal static XYZ Cross(XYZ a, XYZ b) { return new XYZ(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X); }
		internal static double Dot(XYZ a, XYZ b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }
	}

	/// <summary>A closed chain of lines, each starting where the one before ends.</summary>
	public class CurveLoop
	{
		private readonly List<Curve> curves = new List<Curve>();

		public static CurveLoop Create(IList<Curve> curves)
		{
			CurveLoop loop = new CurveLoop();
			loop.curves.AddRange(curves);
			return loop;
		}

		public int NumberOfCurves() { return curves.Count; }

		internal List<XYZ> Points() { return curves.Select(c => c.GetEndPoint(0)).ToList(); }
	}

	public static class GeometryCreationUtilities
	{
		/// <summary>
		/// The solid between two loops with the same number of lines, start point i of the first
		/// joined to start point i of the second.
		/// </summary>
		public static Solid CreateBlendGeometry(CurveLoop bottom, CurveLoop top)
		{
			List<XYZ> b = bottom.Points(), t = top.Points();
			if (b.Count != t.Count || b.Count < 3)
				throw new ArgumentException("the loops need the same number of lines, three or more");
			XYZ up = new XYZ(t.Average(p => p.X) - b.Average(p => p.X), t.Average(p => p.Y) - b.Average(p => p.Y), t.Average(p => p.Z) - b.Average(p => p.Z));
			// Faces point outwards when the bottom runs anticlockwise seen from the top.
			if (Solid.Dot(PlanarFace.Newell(b), up) < 0)
			{
				b.Reverse();
				t.Reverse();
			}
			List<PlanarFace> faces = new List<PlanarFace>();
			faces.Add(new PlanarFace(Enumerable.Reverse(b).ToList()));
			faces.Add(new PlanarFace(t));
			for (int i = 0; i < b.Count; i++)
			{
				int j = (i + 1) % b.Count;
				faces.Add(new PlanarFace(new List<XYZ> { b[i], b[j], t[j], t[i] }));
			}
			return new Solid(faces);
		}
	}

	/// <summary>Places local coordinates: Origin plus x, y and z along the three bases.</summary>
	public class Transform
	{
		public static Transform Identity { get { return new Transform(XYZ.Zero, new XYZ(1, 0, 0), new XYZ(0, 1, 0), new XYZ(0, 0, 1)); } }

		public Transform(XYZ origin, XYZ basisX, XYZ basisY, XYZ basisZ)
		{
			Origin = origin;
			BasisX = basisX;
			BasisY = basisY;
			BasisZ = basisZ;
		}

		public XYZ Origin { get; private set; }
		public XYZ BasisX { get; private set; }
		public XYZ BasisY { get; private set; }
		public XYZ BasisZ { get; private set; }

		public XYZ OfPoint(XYZ point)
		{
			return new XYZ(Origin.X + point.X * BasisX.X + point.Y * BasisY.X + point.Z * BasisZ.X,
				Origin.Y + point.X * BasisX.Y + point.Y * BasisY.Y + point.Z * BasisZ.Y,
				Origin.Z + point.X * BasisX.Z + point.Y * BasisY.Z + point.Z * BasisZ.Z);
		}
	}
}
