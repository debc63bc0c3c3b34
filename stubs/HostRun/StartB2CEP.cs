// Part of HostRun, the example that plays the host's part: the analysis host's start of the
// beam-to-column end plate (DSteelConnB2CEP). The host opens the module on its current joint with
// its application object (the framework's context with the product Robot), shows its window, and
// afterwards the run prints the result and the project's joints.
using System;
using Autodesk.REX.Framework;
using REX.Common;

namespace HostRun
{
	public static class StartB2CEP
	{
		public static int Analysis(RobotModel model, string[] args)
		{
			REX.DSteelConnB2CEP.Application application = new REX.DSteelConnB2CEP.Application();
			REXContext context = new REXContext();
			context.Control.Mode = REXMode.RT;
			context.Control.ControlMode = REXControlMode.Full;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects.Add("RobotApplication", model.Application);
			if (new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context) && application.Create(ref context))
				application.Show();
			Console.WriteLine("Result: " + context.Extension.Result);
			model.Print(Console.Out);
			return context.Extension.Result == REXResultType.OK ? 0 : 1;
		}
	}
}
