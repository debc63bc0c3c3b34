// HostRun plays the host's part and no more: it builds the host stand-in's model from a model file,
// calls the module's start as the host would, and prints what came of it.
//   HostRun cad <module> <model file> [module arguments]
//   HostRun analysis <module> <model file> [module arguments]    (analysis host: RobotModel)
// A module with an IExternalCommand start is registered through Command<T> (see CommandRun);
//   HostRun cad <module> <model file> [presses for run 1] [presses for run 2] ...
// runs the command once per presses given, on the same document.
using System;
using System.Collections.Generic;
using System.IO;

namespace HostRun
{
	public static class Program
	{
		private static readonly Dictionary<string, Func<CadModel, string[], int>> cadStarts = new Dictionary<string, Func<CadModel, string[], int>>
		{
			{ "DRevitTestDump", RunDump },
			{ "DSteelConnColumnB", Command<REX.DSteelConnColumnB.DirectRevitAccess> },
			{ "DSteelConnB2CEP", Command<REX.DSteelConnB2CEP.DirectRevitAccess> },
			{ "DReinfFootingSpread", Command<REX.DReinfFootingSpread.DirectRevitAccess> },
		};

		/// <summary>Starts in the analysis host: each gets the project read from the model file
		/// (RobotModel.Application) and prints, when done, what it wrote (RobotModel.Print).</summary>
		private static readonly Dictionary<string, Func<RobotModel, string[], int>> analysisStarts = new Dictionary<string, Func<RobotModel, string[], int>>
		{
			{ "DSteelConnColumnB", Analysis<REX.DSteelConnColumnB.Application> },
			{ "DSteelConnTie", Analysis<REX.DSteelConnTie.Application> },
			{ "NTC2008QCalculator", NtcRun.QCalculator },
			{ "NTC2008SecondaryElements", NtcRun.SecondaryElements },
			{ "DSteelConnSplice", Analysis<REX.DSteelConnSplice.Application> },
			{ "DSteelConnB2CEP", StartB2CEP.Analysis },
			{ "DSteelConnTubeTruss", Analysis<REX.DSteelConnTubeTruss.Application> },
			{ "DSteelConnB2G", Analysis<REX.DSteelConnB2G.Application> },
			{ "DSteelConnB2C", Analysis<REX.DSteelConnB2C.Application> },
			{ "DSteelConnGussBracing", Analysis<REX.DSteelConnGussBracing.Application> },
			{ "DM2008MRFVerifications", Analysis<REX.DM2008MRFVerifications.Application> },
			{ "DM2008SteelMembersDefinition", Analysis<REX.DM2008SteelMembersDefinition.Application> },
			{ "DM2008SteelMembersCodeParameters", Analysis<REX.DM2008SteelMembersCodeParameters.Application> },
			{ "DReinfColumn", ReinfColumnRun.Run },
			{ "DM2008ConcentricBracings", Analysis<REX.DM2008ConcentricBracings.Application> },
			{ "DM2008EccentricBracings", Analysis<REX.DM2008EccentricBracings.Application> },
			{ "DReinfBeam", ReinfBeamRun.Run },
			{ "DReinfFootingSpread", Analysis<REX.DReinfFootingSpread.Application> },
		};

		/// <summary>The start of a module the analysis host runs through its start object.</summary>
		private static int Analysis<T>(RobotModel model, string[] args) where T : REX.Common.REXFoundationApplication, new()
		{
			return AnalysisRun.Run(model, new T(), Console.Out) == Autodesk.REX.Framework.REXResultType.OK ? 0 : 1;
		}

		/// <summary>The start of a module whose start is an IExternalCommand. Each argument is one more
		/// run of the command on the same document, with the window's presses it names (HOSTRUN_PRESS,
		/// e.g. "ok" then "clear"); with none, one run.</summary>
		private static int Command<T>(CadModel model, string[] args) where T : Autodesk.Revit.UI.IExternalCommand, new()
		{
			if (args.Length == 0)
				return CommandRun.Run(model, new T(), Console.Out) == Autodesk.Revit.UI.Result.Succeeded ? 0 : 1;
			int failed = 0;
			for (int i = 0; i < args.Length; i++)
			{
				Console.WriteLine("== run " + (i + 1) + ": " + args[i]);
				Environment.SetEnvironmentVariable("HOSTRUN_PRESS", args[i]);
				if (CommandRun.Run(model, new T(), Console.Out) != Autodesk.Revit.UI.Result.Succeeded)
					failed++;
			}
			return failed == 0 ? 0 : 1;
		}

		[STAThread]
		public static int Main(string[] args)
		{
			string[] rest = new string[Math.Max(args.Length - 3, 0)];
			Array.Copy(args, Math.Min(3, args.Length), rest, 0, rest.Length);
			if (args.Length >= 3 && args[0] == "analysis" && analysisStarts.ContainsKey(args[1]))
				return analysisStarts[args[1]](RobotModel.Load(args[2]), rest);
			if (args.Length < 3 || args[0] != "cad" || !cadStarts.ContainsKey(args[1]))
			{
				Console.Error.WriteLine("usage: HostRun cad <" + string.Join("|", cadStarts.Keys) + "> <model file> [arguments]");
				Console.Error.WriteLine("       HostRun analysis <" + string.Join("|", analysisStarts.Keys) + "> <model file> [arguments]");
				return 2;
			}
			CadModel model = CadModel.Load(args[2]);
			return cadStarts[args[1]](model, rest);
		}

		/// <summary>The dump's start: a public call the host makes with the open document.
		/// Arguments: the dispatcher file (its folder holds the *_query.xml files) and the dump moment.</summary>
		private static int RunDump(CadModel model, string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: HostRun cad DRevitTestDump <model file> <dispatcher file> [moment]");
				return 2;
			}
			string moment = args.Length > 1 ? args[1] : "BeforeUpdate";
			new DRevitTestDump.Dumper().Dump(model.Document, moment, Path.GetFullPath(args[0]));
			string folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
			foreach (string result in Directory.GetFiles(folder, "*_result.xml"))
			{
				Console.WriteLine("== " + Path.GetFileName(result));
				Console.WriteLine(File.ReadAllText(result));
			}
			Console.WriteLine("== log_" + moment + ".txt");
			Console.WriteLine(File.ReadAllText(Path.Combine(folder, "log_" + moment + ".txt")));
			return 0;
		}
	}
}
