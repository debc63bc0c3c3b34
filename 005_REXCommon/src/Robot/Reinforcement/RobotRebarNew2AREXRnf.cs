using System;
using System.Collections.Generic;
using REX.Common.Geometry;
using REX.Common.Reinforcement;

namespace REX.Common.Robot.Reinforcement
{
	/// <summary>
	/// Turns the analysis host's bars into the module's: each longitudinal bar copy a bar (RnfBar and
	/// its shape), each transverse bar a stirrup (its first copy) with the distribution zones its
	/// copies make along the element. Points go from the host's frame into the element's: a point's
	/// element coordinates are its coordinates along BasisX, BasisY, BasisZ from Origin.
	/// </summary>
	class RobotRebarNew2AREXRnf
	{
		private readonly eRobotRnfShapeCode m_Code;
		private readonly RobotReinfSettings m_Settings;
		private readonly TransformDbl m_Tran;

		public RobotRebarNew2AREXRnf(eRobotRnfShapeCode Code, RobotReinfSettings Settings, TransformDbl Tran)
		{
			m_Code = Code;
			m_Settings = Settings;
			m_Tran = Tran;
			IsBeam = false;
		}

		/// <summary>The element is a beam: stirrups are distributed along its axis (z); else along x.</summary>
		public bool IsBeam { get; set; }

		public void Convert(ref List<RobotRebarNew> Bars, out List<RnfBar> LongBars, out List<RnfStirrup> Stirrups, out List<List<RnfDistZone>> StirZones,
			out List<AREXRnfShapeBar> ShapeBars, out List<AREXRnfShapeStirrup> ShapeStirrups)
		{
			LongBars = new List<RnfBar>();
			Stirrups = new List<RnfStirrup>();
			StirZones = new List<List<RnfDistZone>>();
			ShapeBars = new List<AREXRnfShapeBar>();
			ShapeStirrups = new List<AREXRnfShapeStirrup>();
			int axis = IsBeam ? 2 : 0;

			foreach (RobotRebarNew bar in Bars)
			{
				if (bar.InsertionPoints.Count == 0)
					continue;
				bool transverse = bar.BarType == butl.IRCBarType.BT_TRANSVERSE || bar.BarType == butl.IRCBarType.BT_TRANSVERSE_SHRINK;
				string code = bar.ShapeCode.ToString("00");
				if (!transverse)
				{
					foreach (REX.Geometry.Robot.RobotVector ins in bar.InsertionPoints)
					{
						RnfBar b = new RnfBar();
						b.dblPoints = Points(bar, ins.GetDoubleArray());
						b.intNumPts = b.dblPoints.Length / 3;
						b.dblDiam = bar.Diameter;
						b.strSteel = m_Settings.LongSteelName;
						b.dblBend = bar.Segments.Count > 1 ? bar.Segments[1].Diameter : 0;
						b.dblDistributionDir = new double[] { 1, 0, 0 };
						b.dblNormal = new double[] { 1, 0, 0 };
						b.Visible = true;
						LongBars.Add(b);
						ShapeBars.Add(new AREXRnfShapeBar(b) { ShapeCode = code });
					}
				}
				else
				{
					double[] pts = Points(bar, bar.InsertionPoints[0].GetDoubleArray());
					int n = pts.Length / 3;
					bool closed = n > 3 && System.Math.Abs(pts[0] - pts[3 * n - 3]) < 1e-9 && System.Math.Abs(pts[1] - pts[3 * n - 2]) < 1e-9 && System.Math.Abs(pts[2] - pts[3 * n - 1]) < 1e-9;
					RnfStirrup s = new RnfStirrup();
					s.dblPoints = pts;
					s.intNumPts = n;
					s.blnIsClosed = closed;
					s.dblDiam = bar.Diameter;
					s.strSteel = m_Settings.TranSteelName;
					s.dblBend = bar.Segments.Count > 1 ? bar.Segments[1].Diameter : 0;
					double[] dir = new double[3];
					dir[axis] = 1;
					s.dblDistributionDir = dir;
					s.dblNormal = dir;
					Stirrups.Add(s);
					ShapeStirrups.Add(new AREXRnfShapeStirrup(s) { ShapeCode = code });
					StirZones.Add(Zones(bar, axis));
				}
			}
		}

		/// <summary>
		/// As Convert above, with a bar (its first copy) a set: each bar and each stirrup with the
		/// zones of its copies along their distribution direction (from its first copy to the next;
		/// for one copy, square to the bar in plan, or up for a stirrup), measured from its first
		/// copy as the CAD host's sets are, and that direction.
		/// </summary>
		public void Convert(ref List<RobotRebarNew> Bars, out List<RnfBar> LongBars, out List<List<RnfDistZone>> BarZones, out List<double[]> BarZoneVect,
			out List<RnfStirrup> Stirrups, out List<List<RnfDistZone>> StirZones, out List<double[]> StirZoneVect,
			out List<AREXRnfShapeBar> ShapeBars, out List<AREXRnfShapeStirrup> ShapeStirrups)
		{
			LongBars = new List<RnfBar>();
			BarZones = new List<List<RnfDistZone>>();
			BarZoneVect = new List<double[]>();
			List<RnfBar> longBars;
			List<RnfStirrup> stirrups;
			List<List<RnfDistZone>> stirZones;
			Convert(ref Bars, out longBars, out stirrups, out stirZones, out ShapeBars, out ShapeStirrups);
			ShapeBars = new List<AREXRnfShapeBar>();
			Stirrups = new List<RnfStirrup>();
			StirZones = new List<List<RnfDistZone>>();
			StirZoneVect = new List<double[]>();
			foreach (RobotRebarNew bar in Bars)
			{
				if (bar.InsertionPoints.Count == 0)
					continue;
				bool transverse = bar.BarType == butl.IRCBarType.BT_TRANSVERSE || bar.BarType == butl.IRCBarType.BT_TRANSVERSE_SHRINK;
				double[] first = Points(bar, bar.InsertionPoints[0].GetDoubleArray());
				double[] dir;
				if (bar.InsertionPoints.Count > 1)
					dir = Unit(Sub(ToElement(bar.InsertionPoints[1].GetDoubleArray()), ToElement(bar.InsertionPoints[0].GetDoubleArray())));
				else if (transverse)
					dir = new double[] { 0, 0, 1 };
				else
				{
					double[] along = Unit(new double[] { first[3] - first[0], first[4] - first[1], 0 });
					dir = new double[] { -along[1], along[0], 0 };
				}
				if (!transverse)
				{
					RnfBar b = new RnfBar();
					b.dblPoints = first;
					b.intNumPts = first.Length / 3;
					b.dblDiam = bar.Diameter;
					b.strSteel = m_Settings.LongSteelName;
					b.dblBend = bar.Segments.Count > 1 ? bar.Segments[1].Diameter : 0;
					b.dblDistributionDir = dir;
					b.dblNormal = dir;
					b.Visible = true;
					LongBars.Add(b);
					ShapeBars.Add(new AREXRnfShapeBar(b) { ShapeCode = bar.ShapeCode.ToString("00") });
					BarZones.Add(Zones(bar, dir));
					BarZoneVect.Add(dir);
				}
				else
				{
					RnfStirrup s = stirrups[Stirrups.Count];
					s.dblDistributionDir = dir;
					s.dblNormal = dir;
					Stirrups.Add(s);
					StirZones.Add(Zones(bar, dir));
					StirZoneVect.Add(dir);
				}
			}
		}

		private List<RnfDistZone> Zones(RobotRebarNew bar, double[] dir)
		{
			List<double> pos = new List<double>();
			double at = Dot(ToElement(bar.InsertionPoints[0].GetDoubleArray()), dir);
			foreach (REX.Geometry.Robot.RobotVector ins in bar.InsertionPoints)
				pos.Add(Dot(ToElement(ins.GetDoubleArray()), dir) - at);
			return ZonesOf(pos);
		}

		private static double[] Sub(double[] a, double[] b) { return new double[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] }; }

		private static double[] Unit(double[] a)
		{
			double l = System.Math.Sqrt(Dot(a, a));
			return l > 0 ? new double[] { a[0] / l, a[1] / l, a[2] / l } : new double[] { 1, 0, 0 };
		}

		/// <summary>
		/// The copies' positions along the axis as zones: copies at one spacing make one zone.
		/// </summary>
		private List<RnfDistZone> Zones(RobotRebarNew bar, int axis)
		{
			List<double> pos = new List<double>();
			foreach (REX.Geometry.Robot.RobotVector ins in bar.InsertionPoints)
				pos.Add(ToElement(ins.GetDoubleArray())[axis]);
			return ZonesOf(pos);
		}

		private static List<RnfDistZone> ZonesOf(List<double> pos)
		{
			List<RnfDistZone> zones = new List<RnfDistZone>();
			int i = 0;
			while (i < pos.Count)
			{
				RnfDistZone zone = new RnfDistZone();
				double spacing = i + 1 < pos.Count ? pos[i + 1] - pos[i] : 0;
				int count = 1;
				while (i + count < pos.Count && System.Math.Abs(pos[i + count] - pos[i + count - 1] - spacing) < 1e-6)
					count++;
				zone.SetZone(pos[i], spacing * (count - 1), spacing, count);
				zones.Add(zone);
				i += count;
			}
			return zones;
		}

		/// <summary>The bar's polyline from its insertion point, walking its segments in the plane of DirY and DirZ.</summary>
		private double[] Points(RobotRebarNew bar, double[] start)
		{
			double[] u = bar.DirY.GetDoubleArray(), v = bar.DirZ.GetDoubleArray();
			List<double> pts = new List<double>(ToElement(start));
			double[] p = start;
			double direction = 0;
			foreach (REX.Geometry.Robot.RobotRebarSegment segment in bar.Segments)
			{
				direction += segment.Angle;
				double c = System.Math.Cos(direction) * segment.Length, s = System.Math.Sin(direction) * segment.Length;
				p = new double[] { p[0] + c * u[0] + s * v[0], p[1] + c * u[1] + s * v[1], p[2] + c * u[2] + s * v[2] };
				pts.AddRange(ToElement(p));
			}
			return pts.ToArray();
		}

		private double[] ToElement(double[] p)
		{
			double[] d = new double[] { p[0] - m_Tran.Origin[0], p[1] - m_Tran.Origin[1], p[2] - m_Tran.Origin[2] };
			return new double[] { Dot(d, m_Tran.BasisX), Dot(d, m_Tran.BasisY), Dot(d, m_Tran.BasisZ) };
		}

		private static double Dot(double[] a, double[] b) { return a[0] * b[0] + a[1] * b[1] + a[2] * b[2]; }
	}
}
