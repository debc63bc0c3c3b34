// Part of HostRun, the example that plays the host's part: the generic analysis-host start. It runs a
// module's start object in the analysis host's context as that host does (product Robot, the open
// project's application handed over as "RobotApplication", the engine loaded), and prints the result
// and the joints as the module left them (RobotModel.Print: what changed is marked).
// HOSTRUN_PRESS=ok|cancel (see the framework window) lets runs without a user close the window.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.REX.Framework;
using REX.Common;

namespace HostRun
{
	public static class AnalysisRun
	{
		/// <summary>Creates the module on the model's project: for the user (Full) or for another tool
		/// that drives it (Silent). False when the engine or the module fails to start.</summary>
		public static bool Start(RobotModel model, REXFoundationApplication application, REXControlMode mode, out REXContext context)
		{
			context = new REXContext();
			context.Control.Mode = REXMode.RT;
			context.Control.ControlMode = mode;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Control.Parent = null;
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects.Add("RobotApplication", model.Application);

			REXEnvironment environment = new REXEnvironment(REXConst.ENG_DedicatedVersionName);
			return environment.LoadEngine(ref context) && application.Create(ref context);
		}

		/// <summary>Runs the module on the model's project and writes what came of it. user: what the user
		/// does in the window before the buttons are pressed (none in a plain run).</summary>
		public static REXResultType Run(RobotModel model, REXFoundationApplication application, TextWriter output, Action<REXExtension> user = null)
		{
			REXContext context;
			System.Windows.Forms.Timer messages = AnswerMessages(output);
			if (Start(model, application, REXControlMode.Full, out context))
			{
				if (user != null)
					user(application.ApplicationRef.GetExtension());
				application.Show();
			}
			else if (application.ApplicationRef != null && application.ApplicationRef.GetExtension() != null)
			{
				// a start the module refused: the reasons it gave the framework, as the framework shows them
				foreach (REXError error in application.ApplicationRef.GetExtension().System.SystemBase.Errors.Items.Where(e => e.Level == REXErrorLevel.CRITICAL))
					output.WriteLine("Critical error: " + error.Text);
			}

			messages.Dispose();
			output.WriteLine("Result: " + context.Extension.Result);
			if (context.Extension.Notes != null)
				output.WriteLine("Notes: " + context.Extension.Notes);
			model.Print(output);
			return context.Extension.Result;
		}

		/// <summary>For runs without a user (HOSTRUN_PRESS): a message box the module opens is printed
		/// and closed, as the user would read and close it.</summary>
		private static System.Windows.Forms.Timer AnswerMessages(TextWriter output)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
					if (open.Modal && !(open is REXFrameworkWindow))
					{
						FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						output.WriteLine("Message: " + open.Text + (text != null ? " " + text.GetValue(open) : ""));
						open.Close();
					}
			};
			timer.Enabled = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("HOSTRUN_PRESS"));
			return timer;
		}
	}
}
