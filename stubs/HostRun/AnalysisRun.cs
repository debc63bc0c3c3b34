// Part of HostRun, the example that plays the host's part: the generic analysis-host start. It runs a
// module's start object in the analysis host's context as that host does (product Robot, the open
// project's application handed over as "RobotApplication", the engine loaded), and prints the result
// and the joints as the module left them (RobotModel.Print: what changed is marked).
// HOSTRUN_PRESS=ok|cancel (see the framework window) lets runs without a user close the window.
using System.IO;
using Autodesk.REX.Framework;
using REX.Common;

namespace HostRun
{
	public static class AnalysisRun
	{
		/// <summary>Runs the module on the model's project and writes what came of it.</summary>
		public static REXResultType Run(RobotModel model, REXFoundationApplication application, TextWriter output)
		{
			REXContext context = new REXContext();
			context.Control.Mode = REXMode.RT;
			context.Control.ControlMode = REXControlMode.Full;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Control.Parent = null;
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects.Add("RobotApplication", model.Application);

			REXEnvironment environment = new REXEnvironment(REXConst.ENG_DedicatedVersionName);
			if (environment.LoadEngine(ref context) && application.Create(ref context))
				application.Show();

			output.WriteLine("Result: " + context.Extension.Result);
			model.Print(output);
			return context.Extension.Result;
		}
	}
}
