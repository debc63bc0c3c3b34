using System;
using System.Collections.Generic;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Geometry.Robot;

namespace REX.Common.Robot.Reinforcement
{
	/// <summary>
	/// Turns the module's bars and stirrups (polylines in the element's frame) into the analysis host's
	/// bars: the shape code, the segments (length, bend angle from the previous segment, bend diameter)
	/// in the plane of DirY (the first segment's direction) and DirZ, and the copies' insertion points
	/// (a zone's positions measured from the bar or stirrup itself), all in the host's frame. The host's frame is given by the placement: a point's host coordinates
	/// are its coordinates along BasisX, BasisY, BasisZ from Origin.
	/// </summary>
	class AREXRnf2RobotRebarNew
	{
		private readonly eRobotRnfShapeCode m_Code;
		private readonly TransformDbl m_Tran;
		// a stirrup's first point and distribution direction, in the element's frame
		private readonly Dictionary<RobotRebarNew, double[][]> m_StirBase = new Dictionary<RobotRebarNew, double[][]>();
		// the stirrups SetInsPnts has placed copies of (until then a stirrup's only point is its own, no copy)
		private readonly HashSet<RobotRebarNew> m_Placed = new HashSet<RobotRebarNew>();

		public AREXRnf2RobotRebarNew(eRobotRnfShapeCode Code, TransformDbl Tran)
		{
			m_Code = Code;
			m_Tran = Tran;
		}

		/// <summary>
		/// The host's frame at Origin, turned by Angle (radians) about the vertical and raised by Level.
		/// </summary>
		public AREXRnf2RobotRebarNew(eRobotRnfShapeCode Code, double[] Origin, double Angle, double Level)
		{
			m_Code = Code;
			m_Tran = new TransformDbl();
			m_Tran.Origin = new double[] { Origin[0], Origin[1], Origin[2] + Level };
			m_Tran.BasisX = new double[] { System.Math.Cos(Angle), System.Math.Sin(Angle), 0 };
			m_Tran.BasisY = new double[] { -System.Math.Sin(Angle), System.Math.Cos(Angle), 0 };
		}

		public RobotRebarNew ConvertBar(AREXRnfShapeBar Bar)
		{
			RnfBar bar = Bar.GetBar();
			return Convert(bar.dblPoints, false, bar.dblNormal, bar.dblDiam, bar.dblBend, Bar.ShapeCode);
		}

		public RobotRebarNew ConvertStir(AREXRnfShapeStirrup Stirrup)
		{
			RnfStirrup stir = Stirrup.GetStirrup();
			RobotRebarNew r = Convert(stir.dblPoints, stir.blnIsClosed, stir.dblNormal, stir.dblDiam, stir.dblBend, Stirrup.ShapeCode);
			m_StirBase[r] = new double[][] { REXGeometry.GetXYZ(stir.dblPoints, 0), Unit(stir.dblDistributionDir ?? stir.dblNormal) };
			return r;
		}

		/// <summary>
		/// The copies of a stirrup this converter made: one at each position of the zones (per span),
		/// along its distribution direction, in place of the stirrup's own point. Append keeps the
		/// copies placed before.
		/// </summary>
		public void SetInsPnts(RobotRebarNew Bar, RnfDistZone[][] Zones, bool Append)
		{
			double[][] b;
			if (!m_StirBase.TryGetValue(Bar, out b))
				return;
			if (m_Placed.Add(Bar) || !Append)
				Bar.InsertionPoints.Clear();
			foreach (RnfDistZone[] span in Zones)
			{
				if (span != null)
					AddPoints(Bar, b[0], b[1], span);
			}
		}

		/// <summary>The copies of the stirrup at the positions of the zones.</summary>
		public void SetInsPnts(RnfStirrup Stirrup, RobotRebarNew Bar, RnfDistZone[] Zones)
		{
			Bar.InsertionPoints.Clear();
			AddPoints(Bar, REXGeometry.GetXYZ(Stirrup.dblPoints, 0), Unit(Stirrup.dblDistributionDir ?? Stirrup.dblNormal), Zones);
		}

		/// <summary>The copies of a bar at the positions of the zones, along its distribution direction (else its normal).</summary>
		public void SetInsPnts(RnfBar Bar, RobotRebarNew Rebar, RnfDistZone[] Zones)
		{
			SetInsPnts(Bar, Rebar, Zones, Bar.dblDistributionDir ?? Bar.dblNormal);
		}

		/// <summary>The copies of a bar at the positions of the zones, along the direction given.</summary>
		public void SetInsPnts(RnfBar Bar, RobotRebarNew Rebar, RnfDistZone[] Zones, double[] Direction)
		{
			Rebar.InsertionPoints.Clear();
			AddPoints(Rebar, REXGeometry.GetXYZ(Bar.dblPoints, 0), Unit(Direction), Zones);
		}

		/// <summary>The copies of a stirrup at the positions of the zones, along the direction given.</summary>
		public void SetInsPnts(RnfStirrup Stirrup, RobotRebarNew Rebar, RnfDistZone[] Zones, double[] Direction)
		{
			Rebar.InsertionPoints.Clear();
			AddPoints(Rebar, REXGeometry.GetXYZ(Stirrup.dblPoints, 0), Unit(Direction), Zones);
		}

		/// <summary>
		/// The copies of a stirrup this converter made (ConvertStir, ConvertRoundStir) at the
		/// positions of the zones, along the direction given.
		/// </summary>
		public void SetRoundInsPnts(RobotRebarNew Rebar, RnfDistZone[] Zones, double[] Direction)
		{
			double[][] b;
			if (!m_StirBase.TryGetValue(Rebar, out b))
				return;
			Rebar.InsertionPoints.Clear();
			AddPoints(Rebar, b[0], Unit(Direction), Zones);
		}

		/// <summary>
		/// A round stirrup: a closed circle of the diameter (as a polygon of 16 sides) about the
		/// stirrup's centre in its plane, starting at the angle (radians) from its first side.
		/// </summary>
		public RobotRebarNew ConvertRoundStir(AREXRnfShapeStirrup Stirrup, double Diameter, double StartAngle)
		{
			RnfStirrup stir = Stirrup.GetStirrup();
			int n = stir.dblPoints.Length / 3;
			double[] c = new double[3];
			for (int i = 0; i < n; i++)
				for (int k = 0; k < 3; k++)
					c[k] += stir.dblPoints[3 * i + k] / n;
			double[] normal = Unit(stir.dblNormal);
			double[] u = n > 1 ? Unit(Sub(REXGeometry.GetXYZ(stir.dblPoints, 1), REXGeometry.GetXYZ(stir.dblPoints, 0))) : new double[] { 1, 0, 0 };
			double[] v = REXGeometry.CrossProduct(normal, u);
			double[] points = new double[16 * 3];
			for (int i = 0; i < 16; i++)
			{
				double a = StartAngle + 2 * System.Math.PI * i / 16;
				for (int k = 0; k < 3; k++)
					points[3 * i + k] = c[k] + 0.5 * Diameter * (System.Math.Cos(a) * u[k] + System.Math.Sin(a) * v[k]);
			}
			RobotRebarNew r = Convert(points, true, stir.dblNormal, stir.dblDiam, stir.dblBend, Stirrup.ShapeCode);
			m_StirBase[r] = new double[][] { REXGeometry.GetXYZ(points, 0), Unit(stir.dblDistributionDir ?? stir.dblNormal) };
			return r;
		}

		/// <summary>
		/// The beam's geometry for the host: its width and height from the outline, the supports'
		/// centres and widths along it.
		/// </summary>
		public void ConvertBeamGeom(int SpanNum, double[] Outline, double[] SuppPos, double[] SuppWidth, int TopEdge, int BottomEdge,
			out double B, out double H, out List<double> Positions, out List<double> Widths)
		{
			double[] box = REXGeometry.GetBoundaryBox(Outline);
			B = box[3] - box[0];
			H = box[4] - box[1];
			Positions = new List<double>();
			Widths = new List<double>();
			for (int i = 0; i < SpanNum + 1 && i < SuppPos.Length; i++)
			{
				Positions.Add(SuppPos[i]);
				Widths.Add(SuppWidth[i]);
			}
		}

		private void AddPoints(RobotRebarNew Bar, double[] first, double[] dir, RnfDistZone[] zones)
		{
			foreach (RnfDistZone zone in zones)
			{
				for (int k = 0; k < zone.intElemNum; k++)
				{
					double shift = zone.dblStartPos + k * zone.dblSpacing;
					double[] p = new double[] { first[0] + shift * dir[0], first[1] + shift * dir[1], first[2] + shift * dir[2] };
					double[] q = ToHost(p);
					Bar.InsertionPoints.Add(new RobotVector(q[0], q[1], q[2]));
				}
			}
		}

		private RobotRebarNew Convert(double[] points, bool closed, double[] normal, double diam, double bend, string code)
		{
			List<double[]> pts = new List<double[]>();
			for (int i = 0; i + 2 < points.Length; i += 3)
				pts.Add(ToHost(new double[] { points[i], points[i + 1], points[i + 2] }));
			if (closed && pts.Count > 2 && Length(Sub(pts[pts.Count - 1], pts[0])) > 1e-9)
				pts.Add(pts[0]);

			RobotRebarNew r = new RobotRebarNew();
			int shape;
			r.ShapeCode = int.TryParse(code, out shape) ? shape : 0;
			r.Diameter = diam;
			r.InsertionPoints.Add(new RobotVector(pts[0][0], pts[0][1], pts[0][2]));

			double[] u = Unit(Sub(pts[1], pts[0]));
			double[] v = null;
			for (int i = 1; i + 1 < pts.Count && v == null; i++)
			{
				double[] d = Sub(pts[i + 1], pts[i]);
				double[] w = Sub(d, Scale(u, Dot(d, u)));
				if (Length(w) > 1e-9)
					v = Unit(w);
			}
			if (v == null)
			{
				// a straight bar: the plane across its normal
				double[] n = normal != null ? ToHostVector(normal) : new double[] { 0, 0, 1 };
				v = Unit(REXGeometry.CrossProduct(n, u));
				if (Length(v) < 1e-9)
					v = Unit(REXGeometry.CrossProduct(new double[] { 0, 0, 1 }, u));
			}
			r.DirY = new RobotVector(u[0], u[1], u[2]);
			r.DirZ = new RobotVector(v[0], v[1], v[2]);

			double previous = 0;
			for (int i = 0; i + 1 < pts.Count; i++)
			{
				double[] d = Sub(pts[i + 1], pts[i]);
				double direction = System.Math.Atan2(Dot(d, v), Dot(d, u));
				r.Segments.Add(new RobotRebarSegment(Length(d), i == 0 ? 0 : direction - previous, i == 0 ? 0 : bend));
				previous = direction;
			}
			return r;
		}

		private double[] ToHost(double[] p)
		{
			return ToHostVector(Sub(p, m_Tran.Origin));
		}

		private double[] ToHostVector(double[] v)
		{
			return new double[] { Dot(v, m_Tran.BasisX), Dot(v, m_Tran.BasisY), Dot(v, m_Tran.BasisZ) };
		}

		private static double[] Sub(double[] a, double[] b) { return new double[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] }; }
		private static double[] Scale(double[] a, double s) { return new double[] { a[0] * s, a[1] * s, a[2] * s }; }
		private static double Dot(double[] a, double[] b) { return a[0] * b[0] + a[1] * b[1] + a[2] * b[2]; }
		private static double Length(double[] a) { return System.Math.Sqrt(Dot(a, a)); }

		private static double[] Unit(double[] a)
		{
			double l = Length(a);
			return l > 0 ? Scale(a, 1 / l) : new double[] { 0, 0, 0 };
		}
	}
}
