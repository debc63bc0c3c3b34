// Stand-in for the CAD host's geometry and location classes (Autodesk.Revit.DB).
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
	public class XYZ
	{
		public static readonly XYZ Zero = new XYZ(0, 0, 0);

		public XYZ() { }
		public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

		public double X { get; private set; }
		public double Y { get; private set; }
		public double Z { get; private set; }

		/// <summary>The coordinate of index 0 (X), 1 (Y) or 2 (Z).</summary>
		public double this[int index]
		{
			get { return index == 0 ? X : index == 1 ? Y : index == 2 ? Z : throw new System.ArgumentOutOfRangeException("index"); }
		}

		public double DistanceTo(XYZ other)
		{
			return Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", X, Y, Z);
		}
	}

	public abstract class Curve
	{
		public abstract XYZ GetEndPoint(int index);
		public abstract double Length { get; }
	}

	public class Line : Curve
	{
		private readonly XYZ start, end;

		private Line(XYZ start, XYZ end) { this.start = start; this.end = end; }

		/// <summary>
		/// Unlike the host, this stub makes a line between any two points, equal or null ones too;
		/// the host throws for a null point or a line shorter than its tolerance.
		/// </summary>
		public static Line CreateBound(XYZ start, XYZ end) { return new Line(start, end); }

		public override XYZ GetEndPoint(int index)
		{
			if (index != 0 && index != 1)
				throw new ArgumentOutOfRangeException("index");
			return index == 0 ? start : end;
		}

		public override double Length { get { return start.DistanceTo(end); } }
	}

	public abstract class Location { }

	public class LocationPoint : Location
	{
		public LocationPoint(XYZ point) { Point = point; }

		public XYZ Point { get; private set; }
	}

	public class LocationCurve : Location
	{
		public LocationCurve(Curve curve) { Curve = curve; }

		public Curve Curve { get; set; }
	}
}
