using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using HostRun;
using Xunit;

namespace Modules.Tests.DReinfBeam
{
	/// <summary>The beam reinforcement in the CAD host, started as HostRun's cad start does: its command
	/// (DirectRevitAccess) on models/beam-rc.txt (a 0.30 x 0.50 m beam, top at 11.4829 ft, over two spans on three
	/// 0.30 m columns, 0 to 32.4803 ft along X), the window closed with the presses named.</summary>
	[Collection("Framework window")]
	public class RevitBeamReinfTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "reinfbeam-cad-" + Guid.NewGuid().ToString("N"));
		private readonly CadModel model = CadModel.Load("models/beam-rc.txt");
		private readonly StringWriter output = new StringWriter();

		public RevitBeamReinfTests()
		{
			Environment.SetEnvironmentVariable("REX_STORE", store);
			RobotOM.RobotApplication.Running = null;
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			Environment.SetEnvironmentVariable("REX_STORE", null);
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		private Result Run(string presses)
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", presses);
			return CommandRun.Run(model, new REX.DReinfBeam.DirectRevitAccess(), output);
		}

		private List<Rebar> BeamRebar()
		{
			return model.Document.Elements.OfType<Rebar>().Where(r => r.GetHostId().IntegerValue == 30).ToList();
		}

		[Fact]
		public void OkReinforcesTheBeamASecondRunRemakesItAndClearLeavesTheUsersBars()
		{
			// a bar the user drew in the beam
			RebarBarType bar12 = (RebarBarType)model.Document.GetElement(new ElementId(42));
			Rebar user = Rebar.CreateFromCurves(model.Document, RebarStyle.Standard, bar12, null, null, model.Document.GetElement(new ElementId(30)),
				new XYZ(0, 1, 0), new List<Curve> { Line.CreateBound(new XYZ(1, 0, 11), new XYZ(3, 0, 11)) },
				RebarHookOrientation.Left, RebarHookOrientation.Left, true, false);

			Assert.True(Run("ok") == Result.Succeeded, output.ToString());
			List<Rebar> made = BeamRebar().Where(r => r != user).ToList();
			List<Rebar> stirrups = made.Where(r => r.Style == RebarStyle.StirrupTie).ToList();
			List<Rebar> bars = made.Where(r => r.Style == RebarStyle.Standard).ToList();
			Assert.NotEmpty(stirrups);
			Assert.Equal(5, bars.Count); // 2 top, 3 bottom
			// everything inside the beam and its end columns (whose outer faces are 0.4921 ft from their centres)
			foreach (XYZ p in made.SelectMany(r => r.Curves).SelectMany(c => new[] { c.GetEndPoint(0), c.GetEndPoint(1) }))
			{
				Assert.InRange(p.X, -0.4921, 32.4803 + 0.4921);
				Assert.InRange(p.Y, -0.4921, 0.4921);
				Assert.InRange(p.Z, 11.4829 - 1.64042, 11.4829);
			}
			// stirrups stand across the beam and are spread along it; bars run along it
			Assert.All(stirrups, s => Assert.True(Math.Abs(s.Normal.X) > 0.99 && s.Quantity > 1));
			// a closed stirrup: four legs, the last closing back to the first's start
			Assert.All(stirrups, s => Assert.True(s.Curves.Count == 4 && s.Curves[3].GetEndPoint(1).DistanceTo(s.Curves[0].GetEndPoint(0)) < 1e-9));
			// the first stirrup 50 mm off the first column's face (0.15 m from its centre), dense at 0.1 m
			Rebar first = stirrups.OrderBy(s => s.Curves[0].GetEndPoint(0).X).First();
			Assert.Equal(0.2 / 0.3048, first.Curves[0].GetEndPoint(0).X, 3);
			Assert.Equal(0.1 / 0.3048, first.Spacing, 6);
			Assert.All(bars, b => Assert.True(b.Curves.Max(c => Math.Abs(c.GetEndPoint(1).X - c.GetEndPoint(0).X)) > 30));

			// a second run reads the ids it stored: OK replaces its own rebar only
			Assert.True(Run("ok") == Result.Succeeded, output.ToString());
			Assert.All(made, r => Assert.Null(model.Document.GetElement(r.Id)));
			Assert.Equal(made.Count + 1, BeamRebar().Count);

			Assert.True(Run("clear") == Result.Succeeded, output.ToString());
			Assert.Equal(new[] { user }, BeamRebar());
		}

		[Fact]
		public void WithTheAnalysisHostOpenOkAlsoExportsTheBeamAndItsBarsToItsCurrentRcBeam()
		{
			RobotModel robot = RobotModel.Load("models/beam-rc-robot.txt");
			Assert.True(Run("ok") == Result.Succeeded, output.ToString());

			butl.RCReinforcement rnf = robot.Application.CurrentConcreteBeam.Reinforcement;
			Assert.Equal(3, rnf.Bars.Items.Count(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_INTERNAL));
			Assert.Equal(2, rnf.Bars.Items.Count(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_TOP));
			butl.RCBar stirrup = Assert.Single(rnf.Bars.Items, b => b.Type == butl.IRCBarType.BT_TRANSVERSE);
			// as many stirrups as the CAD host's beam got, the first 50 mm off the first column's face
			Assert.Equal(BeamRebar().Where(r => r.Style == RebarStyle.StirrupTie).Sum(r => r.Quantity), stirrup.Count);
			Assert.Equal(0.35, stirrup.Points[0][0], 3);
			// the CAD beam's length: 9.9 m between the end columns' centres and half a column at each end, less the covers
			Assert.All(rnf.Bars.Items.Where(b => b.Type == butl.IRCBarType.BT_LONGITUDINAL), b => Assert.Equal(10.15, b.Segments.Sum(g => g[0]), 3));
		}
	}
}
