using System;
using System.IO;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;
using Xunit;

namespace Modules.Tests.Common
{
	/// <summary>The framework window's notes command (HOSTRUN_PRESS "notes,ok") on a module started in the
	/// analysis host as HostRun starts it; gives the report's text.</summary>
	public static class NotesRun
	{
		public static string Of(RobotModel model, REXFoundationApplication start)
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "notes,ok");
			try
			{
				REXContext context;
				Assert.True(AnalysisRun.Start(model, start, REXControlMode.Full, out context));
				start.Show();
				return File.ReadAllText(context.Extension.Notes);
			}
			finally
			{
				Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			}
		}
	}
}
