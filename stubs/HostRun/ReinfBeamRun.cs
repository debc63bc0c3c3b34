// Part of HostRun: the analysis-host start of the beam reinforcement module (DReinfBeam). The host starts the
// module's start object with itself in the run context, the module reads the RC beam open in the host's RC
// module; when the window closes HostRun prints the result and the bars the module wrote to the beam.
using System;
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
	}
}
