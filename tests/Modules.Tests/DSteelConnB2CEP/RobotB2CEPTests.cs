/*
 * Runs the end plate through StartB2CEP.Analysis on an analysis-host model loaded from a text file
 * and reads back connection 1 as a knee joint. Each instance gets its own temp store through
 * REX_STORE and the press sequence run,ok. Dispose clears both variables and deletes the store.
 * Factory instead creates the module as another tool would and returns its CurrentFactory by
 * reflection. Call then invokes that factory's public methods by name.
 */
using System;
using System.IO;
using Autodesk.REX.Framework;
using HostRun;
using RobotOM;
using Xunit;

namespace Modules.Tests.DSteelConnB2CEP
{
	/// <summary>The beam-to-column end plate in the analysis host, started as HostRun starts it (StartB2CEP):
	/// the module reads the host's open knee joint, its window is run and closed with OK, and it writes
	/// the joint back. Each run keeps its saved data in a store of its own.</summary>
	[Collection("Framework window")]
	public class RobotB2CEPTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "b2cep-" + Guid.NewGuid().ToString("N"));

		public RobotB2CEPTests()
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

		private static RJointKnee Run(string file, out int result)
		{
			RobotModel model = RobotModel.Load(file);
			TextWriter console = Console.Out;
			// Console output is silenced during the run. The finally block restores the writer
			// even if Analysis throws.
			Console.SetOut(TextWriter.Null);
			try
			{
				result = StartB2CEP.Analysis(model, new string[0]);
			}
			finally
			{
				Console.SetOut(console);
			}
			// Connection 1 is cast to a knee joint, so a joint of any other type fails the test
			// with a cast error.
			return (RJointKnee)model.Application.Project.Connections.Get(1);
		}

		[Fact]
		public void RunWritesTheJointBack()
		{
			int result;
			RJointKnee knee = Run("models/b2cep-robot.txt", out result);

			// A result of 0 is the success value these tests expect from Analysis.
			Assert.Equal(0, result);
			// The column's web stiffeners span the web between the flanges of the HEB 300 (0.3 - 2 * 0.019)
			// and one outstand ((0.3 - 0.011) / 2); the lower one copies the upper.
			Assert.Equal(0.262, knee.WebColumnStiffenerHUpper.Length, 6);
			Assert.Equal(0.1445, knee.WebColumnStiffenerHUpper.Width, 6);
			Assert.Equal(0.262, knee.WebColumnStiffenerHLower.Length, 6);
			// The end plate's part below the beam closes the plate: 0.6 - 0.05 - (0.3 + 0.15 + 0.012).
			Assert.Equal(0.088, knee.PlatePositionLow, 6);
			Assert.Equal("S235", knee.MaterPlates.Name);
			Assert.Equal(IRJointKneeReinfType.IRJKRT_Bracket, knee.StiffTypeLow);
			Assert.Equal("M20", knee.Bolts.DiameterName);
			Assert.Equal(3, knee.Bolts.SpacingV.Count);
		}

		[Fact]
		public void SavedDataIsReadByTheNextRun()
		{
			int first, second;
			Run("models/b2cep-robot-standalone.txt", out first);
			// The second run uses the same store as the first, so it reads what the first saved.
			// Its knee is the one checked.
			RJointKnee knee = Run("models/b2cep-robot-standalone.txt", out second);

			Assert.Equal(0, first);
			Assert.Equal(0, second);
			Assert.Equal(IRJointBoltShearPortion.I_JBSP_UNTHREADED, knee.Bolts.ShearPortion);
			Assert.Equal("M24", knee.Bolts.DiameterName);
		}

		[Fact]
		public void StandaloneBeamKeepsItsAngleInDegrees()
		{
			int result;
			RJointKnee knee = Run("models/b2cep-robot-standalone.txt", out result);

			Assert.Equal(0, result);
			Assert.Equal(10.0, knee.Beam.Angle, 6);
		}

		/// <summary>The module as another tool starts it in the analysis host; gives its factory.</summary>
		private static object Factory(RobotModel model, out REX.Common.REXExtension extension)
		{
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Objects["RobotApplication"] = model.Application;
			new REXEnvironment(REX.Common.REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			REX.DSteelConnB2CEP.Application start = new REX.DSteelConnB2CEP.Application();
			Assert.True(start.Create(ref context));
			extension = start.ApplicationRef.GetExtension();
			// CurrentFactory is read through reflection because the extension is held only as
			// REXExtension.
			return extension.GetType().GetProperty("CurrentFactory").GetValue(extension);
		}

		private static object Call(object factory, string name, params object[] args)
		{
			// GetMethod with a name only finds a public method, and it must not be overloaded.
			return factory.GetType().GetMethod(name).Invoke(factory, args);
		}

		[Fact]
		public void TheDataHandedToOtherToolsKeepsTheCM66FrictionCoefficient()
		{
			REX.Common.REXExtension extension;
			object factory = Factory(RobotModel.Load("models/b2cep-robot.txt"), out extension);
			((REX.DSteelConnB2CEP.Data)extension.GetData()).CM66Params.coeff_friction = 0.4;
			REX.DSteelConnB2CEP.Data data = (REX.DSteelConnB2CEP.Data)factory.GetType().GetMethod("GetConnectionData").Invoke(factory, null);
			Assert.Equal(0.4, data.CM66Params.coeff_friction, 9);
		}

		[Fact]
		public void TheDataHandedToOtherToolsKeepsTheStiffenerDetails()
		{
			REX.Common.REXExtension extension;
			object factory = Factory(RobotModel.Load("models/b2cep-robot.txt"), out extension);
			((REX.DSteelConnB2CEP.Data)extension.GetData()).StiffenerDetails.ribBeamChamf = 0.015;
			REX.DSteelConnB2CEP.Data data = (REX.DSteelConnB2CEP.Data)factory.GetType().GetMethod("GetConnectionData").Invoke(factory, null);
			Assert.Equal(0.015, data.StiffenerDetails.ribBeamChamf, 9);
		}

		[Fact]
		public void OtherToolsMakeAKneeOnTwoBarsAndRemoveIt()
		{
			RobotModel model = RobotModel.Load("models/b2cep-robot.txt");
			REX.Common.REXExtension extension;
			object factory = Factory(model, out extension);
			// Bars 1 and 2 are selected before the knee is created on them.
			Call(factory, "SetSelection", new object[] { 1, 2 }, true);
			Assert.Equal(true, Call(factory, "CreateConnectionOnSelection"));
			int made = (int)Call(factory, "Execute");

			Assert.Equal("Knee", model.Application.Project.Connections.GetInfo(made).Name);
			Assert.IsType<RJointKnee>(model.Application.Project.Connections.Get(made));
			// RemoveConnection deletes only the knee just made. The model's existing connection 1
			// remains, as the last assertion shows.
			Call(factory, "RemoveConnection");
			Assert.Null(model.Application.Project.Connections.GetInfo(made));
			Assert.NotNull(model.Application.Project.Connections.GetInfo(1));
		}

		[Fact]
		public void AJointOfAnotherTypeStopsTheStartWithTheModulesMessage()
		{
			System.Collections.Generic.List<string> messages;
			Assert.False(Modules.Tests.Common.Robot.OtherJointStart.Start(new REX.DSteelConnB2CEP.Application(), out messages));
			Assert.Contains(messages, m => m.Contains("wrong type"));
		}
	}
}
