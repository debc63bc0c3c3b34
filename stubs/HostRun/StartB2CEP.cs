// Part of HostRun, the example that plays the host's part: the analysis host's start of the
// beam-to-column end plate (DSteelConnB2CEP). The host opens the module on its current joint with
// its application object (the framework's context with the product Robot), shows its window, and
// afterwards the run prints the result and the project's joints. In the detailing host (Detailing) each
// command starts the module anew with the host's objects and the command's run context, asks it whether
// it has a window (the query "UserInterface": the factory's Create, Modify, MCopy or Update), shows the
// window when it has, and afterwards prints the detailing model.
using System;
using System.Linq;
using ASD.RbcsCommon;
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

		/// <summary>The detailing host's commands, one a run: create (the user picks the column, then the
		/// beam), modify (the user picks the joint made last), mcopy (copies that joint onto the profiles
		/// selected on screen), update (rebuilds it). With none, create. "command:Data.Path=value,..." also
		/// enters those values in the window, as the user would (lengths in metres).</summary>
		public static int Detailing(string modelFile, string[] args)
		{
			DetailingModel.Load(modelFile);
			int failed = 0;
			foreach (string command in args.Length > 0 ? args : new[] { "create" })
			{
				Console.WriteLine("== " + command);
				string[] parts = command.Split(':');
				Action<REXExtension> user = null;
				if (parts.Length > 1)
					user = extension => Enter(extension, parts[1]);
				if (Detailing(parts[0], user) == REXResultType.ERROR)
					failed++;
				DetailingModel.Print(Console.Out);
			}
			return failed == 0 ? 0 : 1;
		}

		/// <summary>Sets the data's values ("Plates.Front.Params.Dimens.dimY=0.45,...") and shows them on the pages.</summary>
		private static void Enter(REXExtension extension, string values)
		{
			foreach (string[] pair in values.Split(',').Select(v => v.Split('=')))
			{
				object target = extension.GetType().GetProperty("ThisData").GetValue(extension);
				string[] path = pair[0].Split('.');
				foreach (string name in path.Take(path.Length - 1))
					target = target.GetType().GetField(name).GetValue(target);
				System.Reflection.FieldInfo field = target.GetType().GetField(path.Last());
				field.SetValue(target, Convert.ChangeType(pair[1], field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
			}
			extension.OnSetDialogs();
		}

		/// <summary>One command: the result (OK or Cancel from the window; UNDEFINED for a command that
		/// works without one).</summary>
		public static REXResultType Detailing(string command, Action<REXExtension> user = null)
		{
			int joint = RbcsModel.Connections.Where(c => c.Value.DefaultKey == null && c.Value.Name == "DSteelConnB2CEP").Select(c => c.Key).LastOrDefault();
			RbcsModel.PickedConnections.Clear();
			if (command == "modify")
				RbcsModel.PickedConnections.Add(joint);
			if (command == "mcopy" || command == "update")
				RbcsModel.CopySource = joint;

			REX.DSteelConnB2CEP.Application application = new REX.DSteelConnB2CEP.Application();
			REXContext context = new REXContext();
			context.Control.Mode = REXMode.RT;
			context.Control.ControlMode = REXControlMode.Full;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Type = REXInterfaceType.REX_IF_RSAP;
			context.Product.Objects.Add("AutoCAD", RbcsCommon.Acad);
			context.Product.Objects.Add("RCad", RbcsCommon.Rcad);
			if (!new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context) || !application.Create(ref context))
				return REXResultType.ERROR;
			REXExtension extension = application.ApplicationRef.GetExtension();
			extension.ExtensionContext.Control.RunContext = "ASD" + char.ToUpper(command[0]) + command.Substring(1);
			REXCommand query = new REXCommand(REXCommandType.RCC_QUERY, "UserInterface");
			object answer = extension.OnCommand(ref query);
			Console.WriteLine("Window: " + (answer is bool && (bool)answer ? "yes" : "no"));
			if (answer is bool && (bool)answer)
			{
				// The framework fills the pages from the data the query prepared as it opens the window.
				extension.OnSetDialogs();
				if (user != null)
					user(extension);
				application.Show();
			}
			Console.WriteLine("Result: " + context.Extension.Result);
			return context.Extension.Result;
		}
	}
}
