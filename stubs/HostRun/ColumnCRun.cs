// Part of HostRun, the example that plays the host's part: the analysis-host start of the column base on
// a concrete footing (DSteelConnColumnC). The host starts the module's start object with itself in the
// run context (Product.Type = Robot, Objects["RobotApplication"]), shows its window and, when it closes,
// HostRun prints the result and the footing the page left in the module's data.
using System;
using System.Globalization;
using System.IO;
using Autodesk.REX.Framework;
using REX.DSteelConnColumnC;
using REX.DSteelConnColumnC.DData;

namespace HostRun
{
	public static class ColumnCRun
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
			Data.FoundationParams f = data.ColumnFoundation;
			output.WriteLine("Result: " + result);
			output.WriteLine("Footing: " + data.fType.spreadType + ", concrete " + data.ConcrParams.concreteName);
			output.WriteLine("  L=" + Text(f.L) + " B=" + Text(f.B) + " H=" + Text(f.H));
			output.WriteLine("  l1=" + Text(f.l1) + " b1=" + Text(f.b1) + " h1=" + Text(f.h1));
			output.WriteLine("  l2=" + Text(f.l2) + " b2=" + Text(f.b2) + " h2=" + Text(f.h2));
			output.WriteLine("  o1=" + Text(f.o1) + " o2=" + Text(f.o2) + " a1=" + Text(f.a1));
		}

		private static string Text(double value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}
}
