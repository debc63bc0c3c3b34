using Autodesk.REX.Framework;
using HostRun;
using REX.Common;

namespace Modules.Tests.Common.Robot
{
	/// <summary>An extension started in the analysis host on the column base's sample project
	/// (HostRun's RobotModel), as the shared analysis-host pieces reach the host: through
	/// ThisExtension.Robot.RobotApplication and ThisExtension.Units.</summary>
	internal static class RobotExtension
	{
		private class Extension : REXExtension
		{
			public Extension(REXApplication app) : base(app) { }
		}

		private class Application : REXApplication
		{
			private readonly Extension extension;
			public Application() { extension = new Extension(this); }
			public override REXExtension GetExtension() { return extension; }
		}

		private class Start : REXFoundationApplication
		{
			protected override void OnCreateApplication() { ApplicationRef = new Application(); }
		}

		public static REXExtension Create(out RobotModel model)
		{
			model = RobotModel.Load("models/column-base-robot.txt");
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Objects["RobotApplication"] = model.Application;
			new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			Start start = new Start();
			start.Create(ref context);
			return start.ApplicationRef.GetExtension();
		}
	}
}
