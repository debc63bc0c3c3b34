using System;
using System.IO;
using System.Linq;
using Autodesk.REX.Framework;
using HostRun;
using Xunit;

namespace Modules.Tests.DReinfFootingSpread
{
	/// <summary>The spread footing in the analysis host, started on models/footing-robot.txt (a 2.0 x 1.6 x 0.5
	/// RC footing under a 0.4 x 0.4 pier) as HostRun's analysis start does.</summary>
	[Collection("Framework window")]
	public class FootingSpreadRobotTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "footing-" + Guid.NewGuid().ToString("N"));

		public FootingSpreadRobotTests()
		{
			Environment.SetEnvironmentVariable("REX_STORE", store);
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "run,ok");
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			Environment.SetEnvironmentVariable("REX_STORE", null);
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		[Fact]
		public void RunAndOkWriteTheBarsToTheHostFooting()
		{
			RobotModel model = RobotModel.Load("models/footing-robot.txt");
			REXResultType result = AnalysisRun.Run(model, new REX.DReinfFootingSpread.Application(), TextWriter.Null);

			Assert.Equal(REXResultType.OK, result);
			var bars = model.Application.CurrentConcreteFooting.Reinforcement.Bars.Items;
			// the bottom layer both ways, over the footing's 2.0 and 1.6 less the covers
			butl.RCBar alongX = Assert.Single(bars, b => b.SubType == butl.IRCBarSubType.I_CBST_SpreadBottom);
			butl.RCBar alongY = Assert.Single(bars, b => b.SubType == butl.IRCBarSubType.I_CBST_SpreadBottomReprise);
			Assert.InRange(alongX.Spacing * (alongX.Count - 1), 1.2, 1.6);
			Assert.InRange(alongY.Spacing * (alongY.Count - 1), 1.6, 2.0);
			// eight dowels round the pier and the pier's stirrups
			Assert.Equal(8, bars.Count(b => b.SubType == butl.IRCBarSubType.I_CBST_SpreadDowel));
			Assert.Single(bars, b => b.Type == butl.IRCBarType.BT_TRANSVERSE && b.Count > 1);
		}

		[Fact]
		public void WithNoCurrentFootingTheModuleOpensAndRunAndOkWriteNothing()
		{
			RobotModel model = RobotModel.Load("models/footing-robot.txt");
			var foot = model.Application.CurrentConcreteFooting;
			model.Application.CurrentConcreteFooting = null;

			Assert.Equal(REXResultType.OK, AnalysisRun.Run(model, new REX.DReinfFootingSpread.Application(), TextWriter.Null));
			Assert.Empty(foot.Reinforcement.Bars.Items);
		}

		[Fact]
		public void AFootingOfTheComplicatedTypeIsRefusedWithTheReason()
		{
			RobotModel model = RobotModel.Load("models/footing-robot-complicated.txt");
			StringWriter output = new StringWriter();

			Assert.Equal(REXResultType.ERROR, AnalysisRun.Run(model, new REX.DReinfFootingSpread.Application(), output));
			Assert.Contains("Critical error: This footing's geometry is not supported", output.ToString());
			Assert.Empty(model.Application.CurrentConcreteFooting.Reinforcement.Bars.Items);
		}
	}
}
