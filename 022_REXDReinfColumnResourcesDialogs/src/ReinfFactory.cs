/*
 * Computes a rectangular column section in coordinates centred on the column axis, with x along B
 * and y along H, and fills the caller's param and rebar structures. The main bars sit on a
 * rectangle inset by the cover, the stirrup diameter and half a bar. Row spaces points evenly
 * along each side, and Stirrup turns x,y pairs into x,y,z points with z at 0. The additional
 * stirrups index into the same side rows, so their bar numbering follows these rows.
 */
using System.Collections.Generic;
using REX.Common.Reinforcement;

namespace REX.DReinfColumn
{
	/// <summary>
	/// Builds the reinforcement of a rectangular column section from the data: the outline, the
	/// main bars (corners first, then the inner bars along the top, right, bottom and left sides),
	/// the main stirrup and the additional stirrups.
	/// </summary>
	public class ReinfFactory
	{
		private readonly Extension m_Ext;

		public ReinfFactory(Extension ext)
		{
			m_Ext = ext;
		}

		public void GetColumnReinforcementParameters(ref RnfColParam param, ref RnfColReinforcement rebar)
		{
			Data data = m_Ext.Data;
			double b = data.GeomData.B, h = data.GeomData.H;
			double dBar = data.FormsRnfB.RebarMain != null ? data.FormsRnfB.RebarMain.Diameter : 0;
			double dStir = data.FormsRnfS.Rebar != null ? data.FormsRnfS.Rebar.Diameter : 0;
			int nb = (int)data.FormsRnfB.NumberB, nh = (int)data.FormsRnfB.NumberH;

			// The outline runs counter-clockwise from the bottom-left corner, as x,y,z triples
			// with z at 0.
			param.dblOutline = new double[] { -b / 2, -h / 2, 0, b / 2, -h / 2, 0, b / 2, h / 2, 0, -b / 2, h / 2, 0 };
			param.intNumBar = new int[] { nb, nh };
			param.intNumBundle = 4;

			// For example, b 0.4, cover 0.03, stirrup 0.008 and bar 0.02 give x0 = 0.2 - 0.03 -
			// 0.008 - 0.01 = 0.152.
			double x0 = b / 2 - data.GeomData.Cover - dStir - dBar / 2;
			double y0 = h / 2 - data.GeomData.Cover - dStir - dBar / 2;
			// Top and bottom run left to right with nb points, and left and right run top to
			// bottom with nh points. Each corner therefore appears in two rows.
			List<double[]> top = Row(-x0, y0, x0, y0, nb), bottom = Row(-x0, -y0, x0, -y0, nb);
			List<double[]> left = Row(-x0, y0, -x0, -y0, nh), right = Row(x0, y0, x0, -y0, nh);

			// GetRange(1, n - 2) needs nb and nh of at least 2. For example, nb 4 and nh 3 give 4
			// corners, then 2 top, 1 right, 2 bottom and 1 left, for 10 bars.
			List<double[]> bars = new List<double[]> { top[0], top[nb - 1], bottom[nb - 1], bottom[0] };
			bars.AddRange(top.GetRange(1, nb - 2));
			bars.AddRange(right.GetRange(1, nh - 2));
			List<double[]> bottomInner = bottom.GetRange(1, nb - 2);
			// The reversal keeps the inner bars going round the outline: the bottom row from right
			// to left, then the left row from bottom to top.
			bottomInner.Reverse();
			bars.AddRange(bottomInner);
			List<double[]> leftInner = left.GetRange(1, nh - 2);
			leftInner.Reverse();
			bars.AddRange(leftInner);

			rebar.intBarNum = bars.Count;
			rebar.Bar = new RnfBar[bars.Count];
			for (int i = 0; i < bars.Count; i++)
				rebar.Bar[i] = new RnfBar { dblPoints = new double[] { bars[i][0], bars[i][1], 0 }, dblDiam = dBar };

			// This is the stirrup's centre line, b/2 minus the cover minus half a stirrup. With
			// the example above, 0.152 + 0.01 + 0.004 = 0.166.
			double xs = x0 + dBar / 2 + dStir / 2, ys = y0 + dBar / 2 + dStir / 2;
			rebar.intStirNum = data.FormsRnfS.StirExist ? 1 : 0;
			rebar.Stir = new RnfStirrup[rebar.intStirNum];
			if (rebar.intStirNum > 0)
				rebar.Stir[0] = Stirrup(dStir, new[] { -xs, -ys, xs, -ys, xs, ys, -xs, ys });

			// Inner bars: along B top/bottom (index 1..nb-2), along H left/right (index 1..nh-2).
			List<RnfStirrup> add = new List<RnfStirrup>();
			foreach (InternalStirrup s in data.FormsRnfSAdd.Stirrups)
			{
				bool alongH = s.IsAlongH;
				// Index 0 of each row is a corner, so StartBar 1 is the first inner bar. Along H,
				// BarNumberB is subtracted, so BarNumberB 4 with StartBar 6 gives index 2.
				int first = alongH ? s.StartBar - s.BarNumberB : s.StartBar;
				// A TiedBars value below 1 counts as 1. For example, first 2 with TiedBars 3 gives
				// last 4.
				int last = first + System.Math.Max(1, s.TiedBars) - 1;
				List<double[]> a = alongH ? left : top, c = alongH ? right : bottom;
				// Last is held at the final inner index so that it never reaches the far corner.
				if (last >= a.Count - 1)
					last = a.Count - 2;
				// A stirrup starting on a corner, or starting past the clamped end, adds nothing.
				if (first < 1 || first > last)
					continue;
				switch ((StirType)s.Type)
				{
					case StirType.RNF_TYPE_PIN:
						// A pin is a straight two-point tie from the first bar on one side to the
						// last bar on the opposite side.
						add.Add(Stirrup(dStir, new[] { a[first][0], a[first][1], c[last][0], c[last][1] }));
						break;
					case StirType.RNF_TYPE_STIRRUPS2U:
						// Two open three-point shapes that together enclose the bars from first to
						// last.
						add.Add(Stirrup(dStir, new[] { a[first][0], a[first][1], c[first][0], c[first][1], c[last][0], c[last][1] }));
						add.Add(Stirrup(dStir, new[] { c[last][0], c[last][1], a[last][0], a[last][1], a[first][0], a[first][1] }));
						break;
					case StirType.RNF_TYPE_DIAMOND:
						// The diamond ignores first and last and uses the middle bar of each row.
						// For example, nb 5 gives index 2 and nb 4 gives index 1.
						int mb = (nb - 1) / 2, mh = (nh - 1) / 2;
						add.Add(Stirrup(dStir, new[] { top[mb][0], top[mb][1], right[mh][0], right[mh][1], bottom[mb][0], bottom[mb][1], left[mh][0], left[mh][1] }));
						break;
					default:
						// Every other type is a closed four-point loop around the tied bars on
						// both opposite sides.
						add.Add(Stirrup(dStir, new[] { a[first][0], a[first][1], a[last][0], a[last][1], c[last][0], c[last][1], c[first][0], c[first][1] }));
						break;
				}
			}
			rebar.intAddStirNum = add.Count;
			rebar.AddStir = add.ToArray();
			// All additional stirrups go into one layer, or into none when the list is empty.
			rebar.intAddStirLayerCount = add.Count > 0 ? 1 : 0;
		}

		private static List<double[]> Row(double xa, double ya, double xb, double yb, int n)
		{
			List<double[]> pts = new List<double[]>();
			for (int i = 0; i < n; i++)
			{
				// The parameter t runs from 0 to 1. A value of n = 1 gives the start point alone,
				// and n = 0 gives an empty list.
				double t = n > 1 ? (double)i / (n - 1) : 0;
				pts.Add(new[] { xa + (xb - xa) * t, ya + (yb - ya) * t });
			}
			return pts;
		}

		private static RnfStirrup Stirrup(double diam, double[] xy)
		{
			// The new array starts at zero, so each z stays 0. An odd-length xy would drop its
			// last value.
			RnfStirrup s = new RnfStirrup { dblDiam = diam, intNumPts = xy.Length / 2, dblPoints = new double[xy.Length / 2 * 3] };
			for (int i = 0; i < xy.Length / 2; i++)
			{
				s.dblPoints[3 * i] = xy[2 * i];
				s.dblPoints[3 * i + 1] = xy[2 * i + 1];
			}
			return s;
		}
	}
}
