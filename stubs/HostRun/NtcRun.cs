// Part of HostRun, the example that plays the host's part: the analysis-host starts of the NTC 2008
// modules (q calculator, secondary elements). The host starts a module's start object with itself in
// the run context (Product.Type = Robot, Objects["RobotApplication"]), shows its window and, when it
// closes, HostRun prints the result and what the module worked out.
using System;
using System.Globalization;
using System.IO;
using Autodesk.REX.Framework;
using REX.Common;

namespace HostRun
{
	public static class NtcRun
	{
		/// <summary>Creates the module in the analysis host's context and shows its window; the result.</summary>
		public static REXResultType Start(REXFoundationApplication start, RobotModel model)
		{
			REXContext context = new REXContext { Name = start.GetType().Namespace };
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			if (start.Create(ref context))
				start.Show();
			return context.Extension.Result;
		}

		/// <summary>The q calculator: prints the saved behaviour factors.</summary>
		public static int QCalculator(RobotModel model, string[] args)
		{
			REX.NTC2008QCalculator.Application start = new REX.NTC2008QCalculator.Application();
			REXResultType result = Start(start, model);
			REX.NTC2008QCalculator.Data data = ((REX.NTC2008QCalculator.Extension)start.ApplicationRef.GetExtension()).Data;
			TextWriter output = Console.Out;
			output.WriteLine("Result: " + result);
			output.WriteLine("Ductility class: " + data.ductilityClass);
			output.WriteLine("Qx = " + Text(data.Qx) + "   " + data.QxNotes);
			output.WriteLine("Qy = " + Text(data.Qy) + "   " + data.QyNotes);
			output.WriteLine("Qz = " + Text(data.Qz) + "   " + data.QzNotes);
			return result == REXResultType.OK ? 0 : 1;
		}

		private static string Text(double value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}
}
