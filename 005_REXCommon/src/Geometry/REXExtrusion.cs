using System;
using System.Collections.Generic;

namespace REX.Common.Geometry
{
	/// <summary>
	/// A plane contour pushed along the Z axis of its own frame by the depth. Started with a frame,
	/// the contour is drawn in the frame's plane coordinates (x along X, y along Y) from a start
	/// point with LineTo, LineToX, LineToY and ArcTo, and is closed back to the start. Started with a
	/// normal only, it is drawn with model points (LineTo, LineTo relative, LineToX/Y/Z along the
	/// model's axes, from the origin on), taken onto the plane. Arcs and circles are traced as
	/// polygons of short chords.
	/// </summary>
	public class REXExtrusion : REXSimpleSolid
	{
		/// <summary>
		/// Largest angle one chord of an arc spans (7.5 degrees).
		/// </summary>
		private const double ArcStep = System.Math.PI / 24.0;

		private readonly List<REXxyz> contour = new List<REXxyz>();
		private REXxyz origin = new REXxyz();
		private REXxyz xAxis = new REXxyz(1, 0, 0);
		private REXxyz yAxis = new REXxyz(0, 1, 0);
		private REXxyz zAxis = new REXxyz(0, 0, 1);
		private bool modelPoints;
		private REXxyz lastModel = new REXxyz();

		public REXExtrusion(double depth, bool isVoid)
		{
			Depth = depth;
			IsVoid = isVoid;
		}

		/// <summary>
		/// A solid (not a void) extrusion.
		/// </summary>
		public REXExtrusion(double depth)
			: this(depth, false)
		{
		}

		/// <summary>
		/// The solid a void extrusion cuts (when it was started with one).
		/// </summary>
		public REXSolid Host { get; private set; }

		public double Depth { get; private set; }

		/// <summary>
		/// Contour points in plane coordinates, in drawing order.
		/// </summary>
		public IList<REXxyz> Contour { get { return contour; } }

		/// <summary>
		/// Starts a new contour at the plane point start of the frame (origin, x, y, z).
		/// </summary>
		public void StartContour(REXxyz origin, REXxyz start, REXxyz x, REXxyz y, REXxyz z)
		{
			this.origin = new REXxyz(origin);
			xAxis = new REXxyz(x);
			yAxis = new REXxyz(y);
			zAxis = new REXxyz(z);
			modelPoints = false;
			contour.Clear();
			contour.Add(new REXxyz(start.x, start.y));
		}

		/// <summary>
		/// StartContour of the frame for a void that cuts the host solid.
		/// </summary>
		public void StartContour(REXxyz origin, REXxyz start, REXSolid host, REXxyz x, REXxyz y, REXxyz z)
		{
			StartContour(origin, start, x, y, z);
			Host = host;
		}

		/// <summary>
		/// StartContour of the plane for a void that cuts the host solid.
		/// </summary>
		public void StartContour(REXxyz origin, REXSolid host, REXxyz normal)
		{
			StartContour(origin, normal);
			Host = host;
		}

		/// <summary>
		/// Starts an empty contour in the plane through origin with the given normal; the plane's X
		/// and Y axes are any two perpendicular to it. Used before Circle.
		/// </summary>
		public void StartContour(REXxyz origin, REXxyz normal)
		{
			REXxyz z = normal.GetUnitVector();
			REXxyz reference = System.Math.Abs(z.x) < 0.9 ? new REXxyz(1, 0, 0) : new REXxyz(0, 1, 0);
			REXxyz x = (reference - z * reference.DotProduct(z)).GetUnitVector();
			this.origin = new REXxyz(origin);
			xAxis = x;
			yAxis = z.CrossProduct(x);
			zAxis = z;
			modelPoints = true;
			lastModel = new REXxyz(origin);
			contour.Clear();
		}

		public void LineTo(REXxyz point)
		{
			if (modelPoints)
			{
				lastModel = new REXxyz(point);
				REXxyz d = point - origin;
				contour.Add(new REXxyz(d.DotProduct(xAxis), d.DotProduct(yAxis)));
			}
			else
				contour.Add(new REXxyz(point.x, point.y));
		}

		/// <summary>
		/// A line to the point, or (relative) by the vector from the last point.
		/// </summary>
		public void LineTo(REXxyz point, bool relative)
		{
			if (!relative)
				LineTo(point);
			else if (modelPoints)
				LineTo(lastModel + point);
			else
			{
				REXxyz last = Last();
				contour.Add(new REXxyz(last.x + point.x, last.y + point.y));
			}
		}

		/// <summary>
		/// Drawing with model points, a line dz along the model's Z from the last point.
		/// </summary>
		public void LineToZ(double dz)
		{
			if (modelPoints)
				LineTo(lastModel + new REXxyz(0, 0, dz));
		}

		/// <summary>
		/// Draws a line dx along the plane's x from the last point.
		/// </summary>
		public void LineToX(double dx)
		{
			if (modelPoints)
			{
				LineTo(lastModel + new REXxyz(dx, 0, 0));
				return;
			}
			REXxyz last = Last();
			contour.Add(new REXxyz(last.x + dx, last.y));
		}

		/// <summary>
		/// Draws a line dy along the plane's y from the last point.
		/// </summary>
		public void LineToY(double dy)
		{
			if (modelPoints)
			{
				LineTo(lastModel + new REXxyz(0, dy, 0));
				return;
			}
			REXxyz last = Last();
			contour.Add(new REXxyz(last.x, last.y + dy));
		}

		/// <summary>
		/// Draws the arc from the last point through middle to end. Three points in a line give a
		/// straight line to end.
		/// </summary>
		public void ArcTo(REXxyz end, REXxyz middle)
		{
			REXxyz start = Last();
			double ax = start.x, ay = start.y, bx = middle.x, by = middle.y, cx = end.x, cy = end.y;
			double d = 2.0 * (ax * (by - cy) + bx * (cy - ay) + cx * (ay - by));
			if (REXGeometry.IsZero(d))
			{
				LineTo(end);
				return;
			}
			double a2 = ax * ax + ay * ay, b2 = bx * bx + by * by, c2 = cx * cx + cy * cy;
			double ux = (a2 * (by - cy) + b2 * (cy - ay) + c2 * (ay - by)) / d;
			double uy = (a2 * (cx - bx) + b2 * (ax - cx) + c2 * (bx - ax)) / d;
			double radius = System.Math.Sqrt((ax - ux) * (ax - ux) + (ay - uy) * (ay - uy));
			double a0 = System.Math.Atan2(ay - uy, ax - ux);
			double sweepToMiddle = Normalize(System.Math.Atan2(by - uy, bx - ux) - a0);
			double sweep = Normalize(System.Math.Atan2(cy - uy, cx - ux) - a0);
			// Counter-clockwise sweeps reach the middle before the end; otherwise the arc runs
			// clockwise, the other way round the circle.
			if (sweepToMiddle > sweep)
				sweep -= 2.0 * System.Math.PI;
			int n = System.Math.Max(2, (int)System.Math.Ceiling(System.Math.Abs(sweep) / ArcStep));
			for (int i = 1; i < n; i++)
			{
				double angle = a0 + sweep * i / n;
				contour.Add(new REXxyz(ux + radius * System.Math.Cos(angle), uy + radius * System.Math.Sin(angle)));
			}
			contour.Add(new REXxyz(cx, cy));
		}

		/// <summary>
		/// Makes the contour a circle of the radius about the plane origin.
		/// </summary>
		public void Circle(double radius)
		{
			contour.Clear();
			int n = (int)System.Math.Round(2.0 * System.Math.PI / ArcStep);
			for (int i = 0; i < n; i++)
			{
				double angle = 2.0 * System.Math.PI * i / n;
				contour.Add(new REXxyz(radius * System.Math.Cos(angle), radius * System.Math.Sin(angle)));
			}
		}

		public override void Recalculate(double factor)
		{
			origin = origin * factor;
			lastModel = lastModel * factor;
			Depth *= factor;
			for (int i = 0; i < contour.Count; i++)
				contour[i] = contour[i] * factor;
		}

		public override List<REXxyz> GetBottom()
		{
			List<REXxyz> points = new List<REXxyz>();
			foreach (REXxyz p in ClosedContour())
				points.Add(origin + xAxis * p.x + yAxis * p.y);
			return points;
		}

		public override List<REXxyz> GetTop()
		{
			List<REXxyz> points = new List<REXxyz>();
			REXxyz shift = zAxis * Depth;
			foreach (REXxyz p in GetBottom())
				points.Add(p + shift);
			return points;
		}

		/// <summary>
		/// The contour without repeated neighbours and without a last point that repeats the first.
		/// </summary>
		private List<REXxyz> ClosedContour()
		{
			List<REXxyz> points = new List<REXxyz>();
			foreach (REXxyz p in contour)
			{
				if (points.Count == 0 || !Same(points[points.Count - 1], p))
					points.Add(p);
			}
			while (points.Count > 1 && Same(points[0], points[points.Count - 1]))
				points.RemoveAt(points.Count - 1);
			return points;
		}

		private REXxyz Last()
		{
			return contour.Count > 0 ? contour[contour.Count - 1] : new REXxyz();
		}

		private static bool Same(REXxyz a, REXxyz b)
		{
			return REXGeometry.IsEqual(a.x, b.x) && REXGeometry.IsEqual(a.y, b.y);
		}

		private static double Normalize(double angle)
		{
			while (angle < 0)
				angle += 2.0 * System.Math.PI;
			while (angle >= 2.0 * System.Math.PI)
				angle -= 2.0 * System.Math.PI;
			return angle;
		}
	}
}
