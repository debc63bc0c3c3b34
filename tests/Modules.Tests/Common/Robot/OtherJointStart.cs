using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;

namespace Modules.Tests.Common.Robot
{
	/// <summary>A connection module started, as HostRun's analysis start does, on a project whose open
	/// joint is of another type (models/other-joint-robot.txt); the module's message boxes are answered.</summary>
	internal static class OtherJointStart
	{
		/// <summary>Whether the start went on, and the texts of the messages the module showed.</summary>
		public static bool Start(REXFoundationApplication application, out List<string> messages)
		{
			List<string> shown = new List<string>();
			EventHandler idle = (s, e) =>
			{
				foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
				{
					shown.Add(string.Join(" ", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form))));
					form.Close();
				}
			};
			System.Windows.Forms.Application.Idle += idle;
			try
			{
				REXContext context;
				bool started = AnalysisRun.Start(RobotModel.Load("models/other-joint-robot.txt"), application, REXControlMode.Full, out context);
				messages = shown;
				return started;
			}
			finally
			{
				System.Windows.Forms.Application.Idle -= idle;
			}
		}
	}
}
