// Part of HostRun: the analysis-host start of the beam reinforcement module (DReinfBeam). The host starts the
// module's start object with itself in the run context, the module reads the RC beam open in the host's RC
// module; when the window closes HostRun prints the result and the bars the module wrote to the beam.
using System;
using System.Linq;
using Autodesk.REX.Framework;

namespace HostRun
{
	public static class ReinfBeamRun
	{
		public static int Run(RobotModel model, string[] args)
		{
			REXResultType result = AnalysisRun.Run(model, new REX.DReinfBeam.Application(), Console.Out);
			model.PrintConcreteBars(Console.Out);
			return result == REXResultType.OK ? 0 : 1;
		}

		/// <summary>
		/// The CAD-host start: the module's command on the model's selected beam, one run per argument (its window
		/// presses); an argument "robot=&lt;model file&gt;" first opens the analysis host on that project beside the
		/// CAD host (the module exports the beam to its current RC beam), whose bars are printed after the runs.
		/// </summary>
		public static int Cad(CadModel model, string[] args)
		{
			RobotOM.RobotApplication.Running = null;
			RobotModel robot = null;
			foreach (string arg in args.Where(a => a.StartsWith("robot=")))
				robot = RobotModel.Load(arg.Substring(6));
			string[] presses = args.Where(a => !a.StartsWith("robot=")).ToArray();
			int failed = 0;
			for (int i = 0; i < Math.Max(presses.Length, 1); i++)
			{
				if (presses.Length > 0)
				{
					Console.WriteLine("== run " + (i + 1) + ": " + presses[i]);
					Environment.SetEnvironmentVariable("HOSTRUN_PRESS", presses[i]);
				}
				if (CommandRun.Run(model, new REX.DReinfBeam.DirectRevitAccess(), Console.Out) != Autodesk.Revit.UI.Result.Succeeded)
					failed++;
			}
			if (robot != null)
				robot.PrintConcreteBars(Console.Out);
			return failed == 0 ? 0 : 1;
		}
	}
}
