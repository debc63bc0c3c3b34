using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace Modules.Tests.DReinfFootingSpread
{
	/// <summary>
	/// The reinforcement engine of the CAD run (AREXRnfSpreadFootMngr.Run, which OnRun calls): a 2 m x 2 m
	/// footing 0.5 m high with a 0.4 m x 0.4 m column in its middle.
	/// </summary>
	public class SpreadFootEngineTests
	{
		static readonly Assembly Modules = typeof(REX.Common.Reinforcement.AREXRnfUtil).Assembly;
		const string Ns = "REX.DReinfFootingSpread.";

		static object Make(string type) { return Activator.CreateInstance(Modules.GetType(type, true)); }
		static void Set(object o, string field, object value)
		{
			FieldInfo f = o.GetType().GetField(field);
			f.SetValue(o, value is int && f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, value) : value);
		}
		static object Get(object o, string field) { return o.GetType().GetField(field).GetValue(o); }

		static object Steel(double diam)
		{
			object e = Make("REX.Common.Reinforcement.RnfSteelElem");
			Set(e, "strSteel", "B500");
			Set(e, "dblDiam", diam);
			Set(e, "dblBendDiam", 4 * diam);
			Set(e, "dblHookBendDiam", 4 * diam);
			return e;
		}

		static object Run(bool stirrups, bool dowels, int dowelShape, double[] column = null)
		{
			object geom = Make(Ns + "RnfSpreadFootGeomParam");
			Set(geom, "FootShape", Enum.ToObject(Modules.GetType(Ns + "eSpreadFoot"), 0));
			Set(geom, "dblOutlineBottom", new double[] { 0, 0, 0, 0, 2, 0, 2, 2, 0, 2, 0, 0 });
			Set(geom, "blnIsBottomOutlineClockwise", true);
			Set(geom, "dblOutlineTop", new double[] { 0, 0, 0.5, 0, 2, 0.5, 2, 2, 0.5, 2, 0, 0.5 });
			Set(geom, "blnIsTopOutlineClockwise", true);
			Set(geom, "dblBottomHeight", 0.5);
			Set(geom, "ColumnShape", Enum.ToObject(Modules.GetType(Ns + "eSpreadFootColumn"), 0));
			Set(geom, "dblOutlineColumn", column ?? new double[] { 0.8, 0.8, 0.5, 0.8, 1.2, 0.5, 1.2, 1.2, 0.5, 1.2, 0.8, 0.5 });
			Set(geom, "blnIsColumnOutlineClockwise", true);

			Array elems = Array.CreateInstance(Modules.GetType("REX.Common.Reinforcement.RnfSteelElem"), 3);
			elems.SetValue(Steel(0.012), 0);
			elems.SetValue(Steel(0.016), 1);
			elems.SetValue(Steel(0.008), 2);
			object steel = Make(Ns + "RnfSpreadFootSteelElemParam");
			Set(steel, "Elem", elems);

			object bar = Make(Ns + "RnfSpreadFootBarParam");
			Set(bar, "dblBottomCover", 0.05);
			Set(bar, "intBottomLowerDistEdge", 1);
			foreach (string s in new[] { "Lower", "Upper" })
			{
				Set(bar, "intBottom" + s + "Idx", 0);
				Set(bar, "dblBottom" + s + "Spacing", 0.2);
				Set(bar, "dblBottom" + s + "SideCover", 0.05);
			}
			object dowel = Make(Ns + "RnfSpreadFootDowelsParam");
			Set(dowel, "blnAdd", dowels);
			Set(dowel, "Shape", Enum.ToObject(Modules.GetType(Ns + "eSpreadFootDowel"), dowelShape));
			Set(dowel, "intIdx", 1);
			Set(dowel, "dblCover", 0.03);
			Set(dowel, "dblLengthInColumn", 0.8);
			Set(dowel, "dblLengthInFoot", 0.3);
			Set(dowel, "intNumSideA", 3);
			Set(dowel, "intNumSideB", 3);
			object stir = Make(Ns + "RnfSpreadFootStirParam");
			Set(stir, "blnAdd", stirrups);
			Set(stir, "intIdx", 2);
			Set(stir, "dblCover", 0.03);
			Set(stir, "dblSpacing", 0.15);

			object mngr = Activator.CreateInstance(Modules.GetType(Ns + "AREXRnfSpreadFootMngr", true), geom, steel, bar, dowel, stir);
			return mngr.GetType().GetMethod("Run").Invoke(mngr, null);
		}

		[Fact]
		public void BottomLayersSpanTheFootingInsideTheCoverAtTheirSpacing()
		{
			object res = Run(false, false, 0);
			Assert.Equal(2, (int)Get(res, "numBar"));
			Array bars = (Array)Get(res, "Bar");
			Array zones = (Array)Get(res, "BarDistZone");
			// lower layer: along side 1 (y), 5 cm side cover + half the other layer's bar
			double[] pts = (double[])Get(bars.GetValue(0), "dblPoints");
			Assert.Equal(0.05 + 0.006, pts[2], 6);
			Array z0 = (Array)zones.GetValue(0);
			Assert.Equal(0.056, (double)Get(z0.GetValue(0), "dblStartPos"), 6);
			// (2 - 2 * 0.056) / 0.2 -> 9 spaces, 10 bars
			Assert.Equal(10, (int)Get(z0.GetValue(0), "intElemNum"));
			// upper layer lies on the lower one
			double[] pts1 = (double[])Get(bars.GetValue(1), "dblPoints");
			Assert.Equal(0.05 + 0.012 + 0.006, pts1[2], 6);
			// bars run across the footing inside the side cover
			Assert.Equal(2 - 2 * 0.05, Math.Abs(pts[3] - pts[0]) + Math.Abs(pts[4] - pts[1]), 6);
		}

		[Fact]
		public void StirrupRunsInsideTheColumnAndDowelsInsideTheStirrup()
		{
			object res = Run(true, true, 0);
			object st = Get(res, "Stir");
			double[] sp = (double[])Get(st, "dblPoints");
			Assert.Equal(5, (int)Get(st, "intNumPts"));
			// axis at cover + half the stirrup's diameter inside the column's sides
			Assert.Equal(0.8 + 0.03 + 0.004, sp[0], 6);
			Assert.Equal(0.8 + 0.03 + 0.004, sp[1], 6);
			Assert.Equal(sp[0], sp[12], 9);
			// down the 0.5 m footing, 15 cm apart from 3.4 cm under its top to above the dowels' bends and the
			// bottom layers (0.5 - 0.004 - 0.074 - 0.048 - 0.034 = 0.34 m): 3 stirrups
			Assert.Equal(new double[] { 0, 0, -1 }, (double[])Get(res, "StirDistVec"));
			object zone = ((Array)Get(res, "StirDistZone")).GetValue(0);
			Assert.Equal(0.034, (double)Get(zone, "dblStartPos"), 6);
			Assert.Equal(3, (int)Get(zone, "intElemNum"));
			// 3 dowels a side, corners shared: 8 dowels, the first in the stirrup's corner
			Assert.Equal(8, (int)Get(res, "numDowel"));
			Array dowels = (Array)Get(res, "Dowel");
			double[] dp = (double[])Get(dowels.GetValue(0), "dblPoints");
			Assert.Equal(0.834 + 0.004 + 0.008, dp[0], 6);
			Assert.Equal(0.5 + 0.8, dp[2], 6);
			Assert.Equal(3, (int)Get(dowels.GetValue(0), "intNumPts"));
		}

		[Fact]
		public void DowelsOnAColumnLongerAlongItsFirstSideAreEachMadeOnce()
		{
			// a 0.4 m x 0.6 m column, its first side 0.6 m long; 3 dowels a side, corners shared: 8 positions
			double[] column = { 0.8, 0.7, 0.5, 0.8, 1.3, 0.5, 1.2, 1.3, 0.5, 1.2, 0.7, 0.5 };
			// U-shaped: 4 bars, each joining two of the 8 positions, no position twice
			object res = Run(true, true, 2, column);
			Assert.Equal(4, (int)Get(res, "numDowel"));
			HashSet<string> legs = new HashSet<string>();
			foreach (object d in (Array)Get(res, "Dowel"))
			{
				double[] p = (double[])Get(d, "dblPoints");
				legs.Add(p[0].ToString("0.###") + " " + p[1].ToString("0.###"));
				legs.Add(p[9].ToString("0.###") + " " + p[10].ToString("0.###"));
			}
			Assert.Equal(8, legs.Count);
			// inverse L: the dowels in the middle of the long sides face each other and both bend one dowel
			// diameter (16 mm) higher than the others, so their feet pass over those of the short sides
			res = Run(true, true, 1, column);
			Array dowels = (Array)Get(res, "Dowel");
			double[] mid1 = (double[])Get(dowels.GetValue(1), "dblPoints");
			double[] mid2 = (double[])Get(dowels.GetValue(5), "dblPoints");
			Assert.Equal(1.154, mid2[0], 6);
			Assert.Equal(mid1[5], mid2[5], 6);
			Assert.Equal(mid1[5] - 0.016, ((double[])Get(dowels.GetValue(3), "dblPoints"))[5], 6);
		}
	}
}
