using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Modules.Tests.DReinfBeam
{
	/// <summary>
	/// The beam reinforcement generator the analysis-host run calls (AREXRnfBeamMngr.GetBeamReinf): a 0.3 x 0.5 m
	/// beam of two clear spans of 5 m on three 0.3 m supports, cover 25 mm, 8 mm stirrups, 16 mm bars, stirrups
	/// dense (0.1 over 0.8 m) at both ends of each span and 0.2 between, 50 mm from the support faces.
	/// </summary>
	public class BeamReinfGeneratorTests
	{
		static readonly Assembly Modules = typeof(REX.Common.Reinforcement.AREXRnfUtil).Assembly;
		const string Ns = "REX.DReinfBeam.";

		static object Make(string type) { return Activator.CreateInstance(Modules.GetType(type, true)); }
		static void Set(object o, string field, object value) { o.GetType().GetField(field).SetValue(o, value); }
		static object Get(object o, string field) { return o.GetType().GetField(field).GetValue(o); }

		static object Steel(double diam)
		{
			object e = Make("REX.Common.Reinforcement.RnfSteelElem");
			Set(e, "strSteel", "B500");
			Set(e, "dblDiam", diam);
			return e;
		}

		static object Run(Action<object> bars = null, Action<object> stirs = null)
		{
			object geom = Make(Ns + "RnfBeamGeomParam");
			Set(geom, "dblB", 0.3);
			Set(geom, "dblH", 0.5);
			Set(geom, "intSpanNum", 2);
			Set(geom, "dblSupPos", new double[] { 0.15, 5.45, 10.75 });
			Set(geom, "dblSupWidth", new double[] { 0.3, 0.3, 0.3 });

			Array elems = Array.CreateInstance(Modules.GetType("REX.Common.Reinforcement.RnfSteelElem"), 5);
			elems.SetValue(Steel(0.008), 0);
			elems.SetValue(Steel(0.008), 1);
			elems.SetValue(Steel(0.010), 2);
			elems.SetValue(Steel(0.016), 3);
			elems.SetValue(Steel(0.016), 4);
			object steel = Make(Ns + "RnfBeamSteelElemParam");
			Set(steel, "Elem", elems);

			Type distType = Modules.GetType("REX.Common.Reinforcement.RnfStirDistType");
			object stir = Make(Ns + "RnfBeamStirParam");
			Set(stir, "intStirIdx", 0);
			Set(stir, "dblStirCover", 0.025);
			Set(stir, "dblLeftSuppDistance", new double[] { 0.05, 0.05 });
			Set(stir, "dblRightSuppDistance", new double[] { 0.05, 0.05 });
			Set(stir, "dblStirDistZoneLen", new double[][] { new double[] { 0.8, 0, 0.8 }, new double[] { 0.8, 0, 0.8 } });
			Set(stir, "dblStirDistSpacing", new double[][] { new double[] { 0.1, 0.2, 0.1 }, new double[] { 0.1, 0.2, 0.1 } });
			Set(stir, "blnFreeDistribution", new bool[2]);

			object shr = Make(Ns + "RnfBeamShrParam");
			Set(shr, "intShrStirIdx", 1);
			Set(shr, "intShrBarIdx", 2);

			object bar = Make(Ns + "RnfBeamBarParam");
			Set(bar, "intUpBarNum", 2);
			Set(bar, "intUpBarIdx", new int[] { 3 });
			Set(bar, "dblUpBarLenLeft", new double[] { 0 });
			Set(bar, "dblUpBarLenRight", new double[] { 0 });
			Set(bar, "intDownBarNum", 3);
			Set(bar, "intDownBarIdx", new int[] { 4 });
			Set(bar, "dblDownBarLenLeft", new double[] { 0.3 });
			Set(bar, "dblDownBarLenRight", new double[] { 0 });
			Set(bar, "intAddUpBarIdx", new int[] { 3, 3, 3 });
			Set(bar, "intAddUpBarNum", new int[] { 0, 2, 0 });
			Set(bar, "dblAddUpBarLenLeft", new double[] { 0, 1.2, 0 });
			Set(bar, "dblAddUpBarLenRight", new double[] { 0, 1.2, 0 });
			Set(bar, "intAddDownBarIdx", new int[] { 4, 4, 4, 4, 4 });
			Set(bar, "intAddDownBarNum", new int[5]);
			Set(bar, "dblAddDownBarLenLeft", new double[5]);
			Set(bar, "dblAddDownBarLenRight", new double[5]);

			if (bars != null)
				bars(bar);
			if (stirs != null)
				stirs(stir);
			object mngr = Make(Ns + "AREXRnfBeamMngr");
			return mngr.GetType().GetMethod("GetBeamReinf").Invoke(mngr, new[] { geom, stir, bar, shr, steel });
		}

		static double[] Points(object rnfBar) { return (double[])Get(rnfBar, "dblPoints"); }

		[Fact]
		public void StirrupsAreZonedPerSpanFromTheSupportFaces()
		{
			object rnf = Run();
			Array stirs = (Array)Get(rnf, "Stir");
			Assert.Equal(1, stirs.Length);
			double[] p = Points(stirs.GetValue(0));
			// closed stirrup through the bar axes: 0.15 - 0.025 - 0.004 = 0.121 from the axis
			Assert.Equal(0.121, p[3], 6);
			Assert.Equal(-0.029, p[1], 6);
			Assert.Equal(-0.471, p[7], 6);

			Array spans = (Array)((Array)Get(rnf, "DZone")).GetValue(0);
			Assert.Equal(2, spans.Length);
			Array zones = (Array)spans.GetValue(1);
			Assert.Equal(3, zones.Length);
			// span 2: from the face of support 2 (5.60) + 0.05, dense 0.8 m at 0.1, then 0.2, dense 0.8 m at 0.1 to 10.55
			Assert.Equal(5.65, (double)Get(zones.GetValue(0), "dblStartPos"), 6);
			Assert.Equal(0.1, (double)Get(zones.GetValue(0), "dblSpacing"), 6);
			Assert.Equal(9, (int)Get(zones.GetValue(0), "intElemNum"));
			Assert.Equal(0.2, (double)Get(zones.GetValue(1), "dblSpacing"), 6);
			// each zone starts one spacing after the last stirrup of the zone before: never two at one place
			Assert.Equal(6.65, (double)Get(zones.GetValue(1), "dblStartPos"), 6);
			Assert.Equal(9.75, (double)Get(zones.GetValue(2), "dblStartPos"), 6);
			double[] at = zones.Cast<object>().SelectMany(z => Enumerable.Range(0, (int)Get(z, "intElemNum"))
				.Select(k => Math.Round((double)Get(z, "dblStartPos") + k * (double)Get(z, "dblSpacing"), 6))).ToArray();
			Assert.Equal(at.Length, at.Distinct().Count());
		}

		[Fact]
		public void ASpanDenseAtBothSupportsEndsItsLastStirrupSrFromTheFace()
		{
			// 0.25 between the dense zones: the right dense zone is laid back from 10.55, SR from the face
			object rnf = Run(stirs: stir => Set(stir, "dblStirDistSpacing", new double[][] { new double[] { 0.1, 0.25, 0.1 }, new double[] { 0.1, 0.25, 0.1 } }));
			Array zones = (Array)((Array)((Array)Get(rnf, "DZone")).GetValue(0)).GetValue(1);
			double[] at = zones.Cast<object>().SelectMany(z => Enumerable.Range(0, (int)Get(z, "intElemNum"))
				.Select(k => Math.Round((double)Get(z, "dblStartPos") + k * (double)Get(z, "dblSpacing"), 6))).ToArray();
			Assert.Equal(5.65, at.First(), 6);
			Assert.Equal(10.55, at.Last(), 6);
			// 9 at the left to 6.45; the middle from 6.70 up to before the right zone's first (9.75): 13; 9 at the right
			Assert.Equal(9 + 13 + 9, at.Length);
			Assert.Equal(new[] { 6.45, 6.7 }, at.Skip(8).Take(2));
			Assert.Equal(new[] { 9.7, 9.75 }, at.Skip(21).Take(2));
		}

		[Fact]
		public void BarsRunInsideTheStirrupsFromCoverToCoverWithTheEndLegs()
		{
			object rnf = Run();
			Array up = (Array)((Array)Get(rnf, "UpBar")).GetValue(0);
			Array down = (Array)((Array)Get(rnf, "DownBar")).GetValue(0);
			Assert.Equal(2, up.Length);
			Assert.Equal(3, down.Length);

			double[] t = Points(up.GetValue(0));
			Assert.Equal(new[] { -0.109, -0.041, 0.025, -0.109, -0.041, 10.875 }, t, new Tol());
			// bottom bars: a 0.3 m leg up at the left end
			double[] b = Points(down.GetValue(1));
			Assert.Equal(new[] { 0, -0.159, 0.025, 0, -0.459, 0.025, 0, -0.459, 10.875 }, b, new Tol());

			// two additional top bars over the middle support, 1.2 m each side of its centre
			Array add = (Array)((Array)Get(rnf, "AddUpBar")).GetValue(1);
			Assert.Equal(2, add.Length);
			double[] a = Points(add.GetValue(0));
			Assert.Equal(4.25, a[2], 6);
			Assert.Equal(6.65, a[5], 6);
		}

		[Fact]
		public void AdditionalBarsFillEachGapBetweenTheMainBars()
		{
			// 2 bars asked at the middle support over 3 bottom main bars: the count comes per gap, 1
			object rnf = Run(bar => ((int[])Get(bar, "intAddDownBarNum"))[1] = 1);
			Array add = (Array)((Array)Get(rnf, "AddDownBar")).GetValue(1);
			Assert.Equal(2, ((int[])Get(rnf, "intAddDownBarNum"))[1]);
			Assert.Equal(new[] { -0.0545, 0.0545 }, add.Cast<object>().Select(b => Points(b)[0]), new Tol());
		}

		class Tol : System.Collections.Generic.IEqualityComparer<double>
		{
			public bool Equals(double x, double y) { return Math.Abs(x - y) < 1e-6; }
			public int GetHashCode(double d) { return 0; }
		}
	}
}
