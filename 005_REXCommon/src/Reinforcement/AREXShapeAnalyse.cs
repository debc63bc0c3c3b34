using System;
using REX.Common.Robot.Reinforcement;
using REX.ContentGenerator.Families;

namespace REX.Common.Reinforcement
{
	/// <summary>
	/// Gives bars and stirrups the shape codes of a shape database. The database is named after the
	/// detailing standard whose codes it holds (eRobotRnfShapeCode: "ISO", "BS", "ACI_2009" ...); the
	/// code of a bar follows from its bends: straight, L (one bend), U (two bends turning the same
	/// way), Z (two bends turning opposite ways); a stirrup from its kind (closed, U, straight tie).
	/// </summary>
	class AREXShapeAnalyse
	{
		private RobotRebarShapeNew m_Shapes;

		public AREXShapeAnalyse(string ShapeDbName, string DbPath)
			: this(ShapeDbName, DbPath, false)
		{
		}

		/// <summary>
		/// An unknown database name takes the ISO codes.
		/// </summary>
		public AREXShapeAnalyse(string ShapeDbName, string DbPath, bool ReadOnly)
		{
			eRobotRnfShapeCode code;
			if (!Enum.TryParse(ShapeDbName ?? "", true, out code) || !Enum.IsDefined(typeof(eRobotRnfShapeCode), code))
				code = eRobotRnfShapeCode.ISO;
			m_Shapes = new RobotRebarShapeNew(code);
		}

		/// <summary>The hook types of the bar's ends (their angles).</summary>
		public void SetHooks(AREXRnfShapeBar Bar, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd)
		{
			HookStart.Angle = Bar.GetBar().intHookStart;
			HookEnd.Angle = Bar.GetBar().intHookEnd;
		}

		public void SetHooks(AREXRnfShapeStirrup Stirrup, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd)
		{
			HookStart.Angle = Stirrup.GetStirrup().intHookStart;
			HookEnd.Angle = Stirrup.GetStirrup().intHookEnd;
		}

		public void GetBarShape(AREXRnfShapeBar Bar, REXFamilyType_RebarBarType BarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd)
		{
			GetBarShape(Bar, BarType, HookStart, HookEnd, "");
		}

		/// <summary>
		/// Sets the bar's shape code; a shape the standard has no code for takes PrevCode.
		/// </summary>
		public void GetBarShape(AREXRnfShapeBar Bar, REXFamilyType_RebarBarType BarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd, string PrevCode)
		{
			RnfBar bar = Bar.GetBar();
			double[] pts = bar.dblPoints ?? new double[0];
			int n = pts.Length / 3;
			string code;
			int start;
			int[] segs;
			double[] rot;
			if (n <= 2)
				m_Shapes.GetSimpleBarCode(HookStart.Angle, HookEnd.Angle, out code, out start, out segs, out rot);
			else if (n == 3)
				m_Shapes.GetLBarCode(HookStart.Angle, HookEnd.Angle, false, out code, out start, out segs, out rot);
			else if (n == 4)
			{
				// the turns at the two bends: the same sign makes a U, opposite signs a Z
				double t1 = Turn(pts, 1), t2 = Turn(pts, 2);
				if (t1 * t2 > 0)
					m_Shapes.GetUBarCode(HookStart.Angle, HookEnd.Angle, out code, out start, out segs, out rot);
				else
					m_Shapes.GetZBarCode(HookStart.Angle, HookEnd.Angle, out code, out start, out segs, out rot);
			}
			else
				code = "";
			Bar.ShapeCode = string.IsNullOrEmpty(code) ? (PrevCode ?? "") : code;
		}

		public void GetStirShape(AREXRnfShapeStirrup Stirrup, REXFamilyType_RebarBarType BarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd)
		{
			GetStirShape(Stirrup, BarType, HookStart, HookEnd, "", false);
		}

		/// <summary>
		/// Sets the stirrup's shape code: a closed stirrup (IsClosed, or a closed outline) takes the
		/// closed code, a two-point tie the straight bar's, an open one the U stirrup's; a shape the
		/// standard has no code for takes PrevCode.
		/// </summary>
		public void GetStirShape(AREXRnfShapeStirrup Stirrup, REXFamilyType_RebarBarType BarType, REXFamilyType_RebarHook HookStart, REXFamilyType_RebarHook HookEnd, string PrevCode, bool IsClosed)
		{
			RnfStirrup stir = Stirrup.GetStirrup();
			int n = stir.dblPoints != null ? stir.dblPoints.Length / 3 : 0;
			bool closed = IsClosed || stir.blnIsClosed;
			string code;
			int start;
			int[] segs;
			double[] rot;
			if (!closed && n <= 2)
				m_Shapes.GetSimpleBarCode(HookStart.Angle, HookEnd.Angle, out code, out start, out segs, out rot);
			else
				m_Shapes.GetStirCode(HookStart.Angle, HookEnd.Angle, closed ? RnfStirType.CLOSED : RnfStirType.U_LETTER, closed, out code, out start, out segs, out rot);
			Stirrup.ShapeCode = string.IsNullOrEmpty(code) ? (PrevCode ?? "") : code;
		}

		public void Close()
		{
			m_Shapes = null;
		}

		/// <summary>
		/// The turn at point i of the polyline: the z of the cross product of the segments before and
		/// after it, in the plane the bar lies in (taken as the plane of its first three points).
		/// </summary>
		private static double Turn(double[] pts, int i)
		{
			double[] a = Dir(pts, 0, 1), b = Dir(pts, 1, 2);
			double[] normal = Cross(a, b);
			double[] u = Dir(pts, i - 1, i), v = Dir(pts, i, i + 1);
			double[] c = Cross(u, v);
			return c[0] * normal[0] + c[1] * normal[1] + c[2] * normal[2];
		}

		private static double[] Dir(double[] pts, int i, int j)
		{
			return new double[] { pts[3 * j] - pts[3 * i], pts[3 * j + 1] - pts[3 * i + 1], pts[3 * j + 2] - pts[3 * i + 2] };
		}

		private static double[] Cross(double[] a, double[] b)
		{
			return new double[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
		}
	}
}
