// Part of HostRun, the example that plays the host's part: the analysis-host start of the column
// reinforcement module (DReinfColumn). The host starts the module's start object with itself in the run
// context (Product.Type = Robot, Objects["RobotApplication"]), shows its window and, when it closes,
// HostRun prints the result and the reinforcement the pages left in the module's data.
using System;
using System.Globalization;
using System.IO;
using Autodesk.REX.Framework;
using REX.DReinfColumn;

namespace HostRun
{
	public static class ReinfColumnRun
	{
		public static int Run(RobotModel model, string[] args)
		{
			Application start = new Application();
			REXResultType result = NtcRun.Start(start, model);
			Data data = ((Extension)start.ApplicationRef.GetExtension()).Data;
			Print(data, result, Console.Out);
			return result == REXResultType.OK ? 0 : 1;
		}

		public static void Print(Data data, REXResultType result, TextWriter output)
		{
			Data.UserCntrlBars b = data.FormsRnfB;
			output.WriteLine("Result: " + result);
			output.WriteLine("Main bars: exist=" + b.BarsExist + " along B=" + b.NumberB + " along H=" + b.NumberH + " circle=" + b.NumberCirc
				+ " bundles=" + (b.BundlesChecked ? b.NumberBundles.ToString(CultureInfo.InvariantCulture) : "no")
				+ " bar=" + b.RebarMain.Name + " steel=" + b.ParamMain + " hooks=" + b.HookMainStr + "/" + b.HookMainEnd);
			output.WriteLine("Dowels: exist=" + b.DowelsExist + " type=" + (RnfDowelType)b.DowelType + " length=" + Text(b.DowelLen) + " x d"
				+ " L1=" + Text(b.DowelDim1) + " L2=" + Text(b.DowelDim2) + " L3=" + Text(b.DowelDim3)
				+ " bar=" + b.RebarDowel.Name + " steel=" + b.ParamDowel + " hooks=" + b.HookDowelStr + "/" + b.HookDowelEnd);
			Data.UserCntrlDowelStirr s = data.FormsRnfDowelS;
			output.WriteLine("Dowel stirrups: exist=" + s.DowelStirrupsExist + " count=" + s.StirCount + " spacing=" + Text(s.StirSpacing)
				+ " offset=" + Text(s.StirOffset) + " lap=" + Text(s.StirLapSplice));
			output.WriteLine("Additional stirrups: " + data.FormsRnfSAdd.Stirrups.Count);
			foreach (InternalStirrup stirrup in data.FormsRnfSAdd.Stirrups)
				output.WriteLine("  " + (StirType)stirrup.Type + " from bar " + stirrup.StartBar + ", " + stirrup.GetTiedBarNumber() + " bars" + (stirrup.IsAlongH ? " along H" : " along B"));
		}

		private static string Text(double value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}
}
