/*
 * Runs the beam reinforcement module through HostRun's AnalysisRun on a text model of a concrete
 * beam, then checks the bars the run writes back to the host beam's reinforcement. Each test loads
 * a fresh model and may change its spans, sections, steel or existing bars first. The callback
 * passed to Run reaches the extension's page controls by reflection and sets them as a user would.
 * The constructor gives each test its own REX_STORE folder and sets HOSTRUN_PRESS, and Dispose
 * clears both. Sharing the "Framework window" collection keeps these tests from running in
 * parallel with the others in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using HostRun;
using Xunit;

namespace Modules.Tests.DReinfBeam
{
	/// <summary>The beam reinforcement (DReinfBeam) in the analysis host, started on models/beam-rc-robot.txt
	/// (a 0.30 x 0.50 RC beam over spans of 5.0 and 4.0 on 0.30 wide supports) as HostRun's analysis start does.</summary>
	[Collection("Framework window")]
	public class RobotBeamReinfTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets its own folder, named by a
		/// 32-digit Guid without dashes.
		/// </summary>
		private readonly string store = Path.Combine(Path.GetTempPath(), "reinfbeam-" + Guid.NewGuid().ToString("N"));

		public RobotBeamReinfTests()
		{
			// These are process-wide variables, so they are set here, before any run in the test
			// reads them.
			Environment.SetEnvironmentVariable("REX_STORE", store);
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "run,ok");
		}

		public void Dispose()
		{
			// Both are cleared so later tests in the process start without them, and the folder,
			// with whatever the run stored in it, is deleted recursively; the existence check
			// covers a run that stored nothing.
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			Environment.SetEnvironmentVariable("REX_STORE", null);
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		[Fact]
		public void RunWritesBarsAndStirrupsToTheHostBeam()
		{
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			REXResultType result = AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null);

			Assert.Equal(REXResultType.OK, result);
			butl.RCReinforcement rnf = model.Application.CurrentConcreteBeam.Reinforcement;
			// Bars are split by type: longitudinal bars are checked by subtype and length,
			// transverse bars (stirrups) by count, spans and position.
			var longitudinal = rnf.Bars.Items.Where(b => b.Type == butl.IRCBarType.BT_LONGITUDINAL).ToList();
			var stirrups = rnf.Bars.Items.Where(b => b.Type == butl.IRCBarType.BT_TRANSVERSE).ToList();
			Assert.NotEmpty(longitudinal.Where(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_TOP));
			Assert.NotEmpty(longitudinal.Where(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_INTERNAL));
			Assert.All(rnf.Bars.Items, b => Assert.True(b.Parametric));
			// main bars run the beam's length (9.9) less the covers, inside it
			Assert.All(longitudinal, b => Assert.InRange(b.Segments.Sum(s => s[0]), 9.8, 9.9));
			// the stirrups are spread over both spans, inside the beam, with one span number a copy
			butl.RCBar stirrup = Assert.Single(stirrups);
			Assert.True(stirrup.Count > 20);
			// The stirrups are written as one bar entry with a span number for each stirrup, so
			// the span list is as long as the count.
			Assert.Equal(stirrup.Count, stirrup.Spans.Count);
			Assert.Equal(new short[] { 1, 2 }, stirrup.Spans.Distinct().OrderBy(s => s).ToArray());
			// 0.3 is where the first support ends and 9.6 (9.9 - 0.3) is where the last begins, so
			// every stirrup lies between the end supports.
			Assert.All(stirrup.Points, p => Assert.InRange(p[0], 0.3, 9.6));
		}

		[Fact]
		public void ASteelTheBarDatabaseLacksDefaultsTheMainBarsToTheNearestDiameter()
		{
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			// The longitudinal steel is set to a grade the sample bar database does not hold.
			model.Application.CurrentConcreteBeam.Steel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT, "B500B");
			AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null);
			// the database holds B500 only: 8, 10, 12, 16 and 20 mm; the main bars default to 16 mm
			Assert.All(model.Application.CurrentConcreteBeam.Reinforcement.Bars.Items.Where(b => b.Type == butl.IRCBarType.BT_LONGITUDINAL),
				b => Assert.Equal(0.016, b.Diameter, 6));
		}

		[Fact]
		public void APageValueChangesWhatOkWritesAndASecondRunReadsIt()
		{
			// first run: the user sets four top bars in place of two on the main bars page; OK writes them and stores the data
			RobotModel first = RobotModel.Load("models/beam-rc-robot.txt");
			AnalysisRun.Run(first, new REX.DReinfBeam.Application(), TextWriter.Null, ext =>
			{
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				// The page and control are private fields found by name; GetField gives null for a
				// renamed field, and the test then fails with a NullReferenceException instead of
				// an assertion.
				object page = ext.GetType().GetField("userControlBarsMain", all).GetValue(ext);
				((NumericUpDown)page.GetType().GetField("nudTop", all).GetValue(page)).Value = 4;
			});
			Assert.Equal(4, first.Application.CurrentConcreteBeam.Reinforcement.Bars.Items.Count(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_TOP));

			// second start on the same beam (a new session): the data stored with the beam is loaded, the bar database matches
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			// Every parameter of every schema the first run stored on its model is copied to the
			// fresh model's parameter server at index 0, which stands for the data kept with the
			// same beam.
			foreach (RobotOM.RobotParamSchema schema in ((RobotOM.RobotParamServer)first.Application.Project.Structure.ExtParams).Schemas.All)
				foreach (RobotOM.RobotParamDef def in schema.Def.Params)
				{
					string value;
					schema.GetParam(0, def.Name, out value);
					RobotOM.RobotParamSchema copy = model.Application.Project.Structure.ExtParams.Schemas.Create(schema.Name);
					copy.Def.AddParam(def);
					copy.SetParam(0, def.Name, value);
				}
			// The second run passes no callback, so the four top bars asserted below can only come
			// from the copied data.
			Assert.Equal(REXResultType.OK, AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null));
			butl.RCReinforcement rnf = model.Application.CurrentConcreteBeam.Reinforcement;
			Assert.Equal(4, rnf.Bars.Items.Count(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_TOP));
			Assert.Single(rnf.Bars.Items, b => b.Type == butl.IRCBarType.BT_TRANSVERSE);
		}

		[Fact]
		public void TheStirrupBarChosenOnTheStirrupPageIsTheOneWritten()
		{
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null, ext =>
			{
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				object page = ext.GetType().GetField("userControlStirrup", all).GetValue(ext);
				ComboBox bars = (ComboBox)page.GetType().GetField("comboBox2", all).GetValue(page);
				// The stirrup bar is picked by diameter, within 1e-6 of 12 mm, from the REXBar
				// items in the combo box.
				bars.SelectedIndex = bars.Items.Cast<REX.Common.Structural.Concrete.REXBar>().ToList().FindIndex(b => Math.Abs(b.Diameter - 0.012) < 1e-6);
			});
			Assert.Equal(0.012, model.Application.CurrentConcreteBeam.Reinforcement.Bars.Items.Single(b => b.Type == butl.IRCBarType.BT_TRANSVERSE).Diameter, 6);
		}

		[Fact]
		public void TopBarsDividedOverTheSupportsAreWrittenPerSpan()
		{
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null, ext =>
			{
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				object page = ext.GetType().GetField("userControlBarDivision", all).GetValue(ext);
				((CheckBox)page.GetType().GetField("chkTopBarDivision", all).GetValue(page)).Checked = true;
				((RadioButton)page.GetType().GetField("rdoTopOverSupports", all).GetValue(page)).Checked = true;
			});
			var top = model.Application.CurrentConcreteBeam.Reinforcement.Bars.Items.Where(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_TOP).ToList();
			// in place of the two bars over the beam's 9.9
			Assert.True(top.Count > 2);
			// Each divided top bar is under 7 long, against the 9.9 of an undivided bar.
			Assert.All(top, b => Assert.True(b.Segments.Sum(g => g[0]) < 7));
		}

		[Fact]
		public void TopBarsLongerThanLmaxAreWrittenInLappedSegments()
		{
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			// Two 8.0 spans and three 0.30 supports make the beam 16.9 long; the 16.86 bars leave
			// 0.02 at each end.
			model.Application.CurrentConcreteBeam.Geometry.Spans[0].Length = 8.0;
			model.Application.CurrentConcreteBeam.Geometry.Spans[1].Length = 8.0;
			AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null, ext =>
			{
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				object page = ext.GetType().GetField("userControlBarDivision", all).GetValue(ext);
				((CheckBox)page.GetType().GetField("chkTopBarDivision", all).GetValue(page)).Checked = true;
			});
			var top = model.Application.CurrentConcreteBeam.Reinforcement.Bars.Items.Where(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_TOP).ToList();
			// each of the two 16.86 long bars (Lmax 12) in two equal segments lapped by 50 diameters (0.8):
			// from 0.02 to 8.85 and from 8.05 to 16.88
			Assert.Equal(4, top.Count);
			Assert.All(top, b => Assert.Equal(8.83, b.Segments.Sum(g => g[0]), 6));
			// Start positions are rounded to six decimals so the two bars' first segments collapse
			// to 0.02 and the second segments to 8.05 (8.85 - 0.8).
			Assert.Equal(new[] { 0.02, 8.05 }, top.Select(b => Math.Round(b.Points[0][0], 6)).Distinct());
		}

		[Fact]
		public void ALapLengthTypedOnTheBarDivisionPageDividesTheBars()
		{
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			model.Application.CurrentConcreteBeam.Geometry.Spans[0].Length = 8.0;
			model.Application.CurrentConcreteBeam.Geometry.Spans[1].Length = 8.0;
			AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null, ext =>
			{
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				object page = ext.GetType().GetField("userControlBarDivision", all).GetValue(ext);
				((CheckBox)page.GetType().GetField("chkBottomBarDivision", all).GetValue(page)).Checked = true;
				((RadioButton)page.GetType().GetField("rdoBottomLength", all).GetValue(page)).Checked = true;
				// the user types the lap splice's length and leaves the box
				TextBox lap = (TextBox)page.GetType().GetField("edBottomLength", all).GetValue(page);
				lap.Text = "1.0";
				// OnLeave is protected on Control, so it is invoked by reflection to raise Leave,
				// as when focus leaves the box.
				typeof(Control).GetMethod("OnLeave", all).Invoke(lap, new object[] { EventArgs.Empty });
			});
			var bottom = model.Application.CurrentConcreteBeam.Reinforcement.Bars.Items.Where(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_INTERNAL).ToList();
			// each 16.86 long bar in two equal segments lapped by the typed 1.0: (16.86 + 1.0) / 2
			Assert.Equal(6, bottom.Count);
			Assert.All(bottom, b => Assert.Equal(8.93, b.Segments.Sum(g => g[0]), 6));
		}

		[Fact]
		public void ASegmentTypedAfterLegAWasChangedStaysWhenTheDivisionPageIsShownAgain()
		{
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			model.Application.CurrentConcreteBeam.Geometry.Spans[0].Length = 8.0;
			model.Application.CurrentConcreteBeam.Geometry.Spans[1].Length = 8.0;
			AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null, ext =>
			{
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				// SelectPage is a private method of REXExtension, invoked by reflection to switch
				// pages as the user would.
				MethodInfo select = typeof(REX.Common.REXExtension).GetMethod("SelectPage", all);
				object main = ext.GetType().GetField("userControlBarsMain", all).GetValue(ext);
				TextBox legA = (TextBox)main.GetType().GetField("edBotA", all).GetValue(main);
				object page = ext.GetType().GetField("userControlBarDivision", all).GetValue(ext);
				// Switches to the main bars page, types leg A, raises Leave on it, and returns to
				// the division page, in that order.
				Action<string> typeLegA = text =>
				{
					select.Invoke(ext, new object[] { "BarsMain" });
					legA.Text = text;
					typeof(Control).GetMethod("OnLeave", all).Invoke(legA, new object[] { EventArgs.Empty });
					select.Invoke(ext, new object[] { "BarDivision" });
				};
				select.Invoke(ext, new object[] { "BarDivision" });
				((CheckBox)page.GetType().GetField("chkBottomBarDivision", all).GetValue(page)).Checked = true;
				typeLegA("0.2");
				// the leg changed once more, then the first segment typed in the grid
				typeLegA("0.3");
				DataGridView grid = (DataGridView)page.GetType().GetField("dgvBottomDivision", all).GetValue(page);
				// A value set in code raises no end-of-edit handler, so OnCellEndEdit is invoked
				// for row 0, column 0 as when the user finishes typing.
				grid.Rows[0].Cells[0].Value = 10.0;
				typeof(DataGridView).GetMethod("OnCellEndEdit", all).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
				// another page and back
				select.Invoke(ext, new object[] { "BarsMain" });
				select.Invoke(ext, new object[] { "BarDivision" });
			});
			var bottom = model.Application.CurrentConcreteBeam.Reinforcement.Bars.Items.Where(b => b.SubType == butl.IRCBarSubType.BST_LONG_MAIN_INTERNAL).ToList();
			// each bar's first segment as typed, the second to the bar's end
			Assert.Equal(6, bottom.Count);
			// Of the six segments, the three first segments, one for each bar, keep the typed
			// 10.0.
			Assert.Equal(3, bottom.Count(b => Math.Abs(b.Segments.Sum(g => g[0]) - 10.0) < 1e-6));
		}

		[Fact]
		public void AnotherBeamIsReinforcedByItsOwnGeometry()
		{
			// The first run, on the unchanged beam, must not leave data that the second beam's run
			// takes as its own.
			AnalysisRun.Run(RobotModel.Load("models/beam-rc-robot.txt"), new REX.DReinfBeam.Application(), TextWriter.Null);
			// another beam: its first span 6.0 long in place of 5.0, so the beam is 10.9 long
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			model.Application.CurrentConcreteBeam.Geometry.Spans[0].Length = 6.0;
			// With a 6.0 first span the beam is 6.0 + 4.0 + 0.9 = 10.9 long, so each longitudinal
			// bar is 10.86, again 0.02 short at each end.
			AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null);
			// The run must leave the host beam's span length as it was.
			Assert.Equal(6.0, model.Application.CurrentConcreteBeam.Geometry.Spans[0].Length);
			Assert.All(model.Application.CurrentConcreteBeam.Reinforcement.Bars.Items.Where(b => b.Type == butl.IRCBarType.BT_LONGITUDINAL),
				b => Assert.Equal(10.86, b.Segments.Sum(g => g[0]), 6));
		}

		[Fact]
		public void ALeftLSectionTakesItsFlangeHeightFromTheHostsFlangeHeight()
		{
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			foreach (bbm.RCBeamSpan span in model.Application.CurrentConcreteBeam.Geometry.Spans)
			{
				// The first segment of every span is made a left L section: br 0.4, bw 0.3 and
				// flange height hh 0.12.
				span.Segments[0].SectionType = RobotOM.IRConcrBeamSectionType.I_RCBSECTION_L_LEFT;
				span.Segments[0].set_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_br, 0.4);
				span.Segments[0].set_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_bw, 0.3);
				span.Segments[0].set_Dim(RobotOM.IRConcrBeamSectionDimType.I_RCBDT_hh, 0.12);
			}
			object geometry = null;
			AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null, ext =>
			{
				object data = ext.GetType().GetProperty("Data").GetValue(ext);
				// The callback keeps a reference to the module's geometry data so its fields can
				// be read after the run.
				geometry = data.GetType().GetProperty("GeomData").GetValue(data);
			});
			// The module's GeomL2 must take br (0.4), and GeomH1 the host's flange height hh
			// (0.12).
			Assert.Equal(0.4, (double)geometry.GetType().GetField("GeomL2").GetValue(geometry), 6);
			Assert.Equal(0.12, (double)geometry.GetType().GetField("GeomH1").GetValue(geometry), 6);
		}

		[Fact]
		public void BarsDrawnFreelyOnTheBeamAreListedOnTheArbitraryPage()
		{
			RobotModel model = RobotModel.Load("models/beam-rc-robot.txt");
			// One 12 mm straight bar, 2.0 long, starts at x 4.0 in span 1, at mid-width (0.15 of
			// 0.30) and 0.04 below the 0.50 top.
			butl.RCBar free = new butl.RCBar { ShapeCode = "00", Diameter = 0.012, Steel = "B500", Type = butl.IRCBarType.BT_LONGITUDINAL,
				SubType = butl.IRCBarSubType.BST_LONG_MAIN_TOP, Count = 1, DirY = new[] { 1.0, 0, 0 }, DirZ = new[] { 0, 0, 1.0 } };
			free.Segments.Add(new[] { 2.0, 0, 0 });
			free.Points.Add(new[] { 4.0, 0.15, 0.46 });
			free.Spans.Add(1);
			model.Application.CurrentConcreteBeam.Reinforcement.Bars.Add(free);

			DataGridView grid = null;
			bool shown = false;
			AnalysisRun.Run(model, new REX.DReinfBeam.Application(), TextWriter.Null, ext =>
			{
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				object page = ext.GetType().GetField("userControlArbitrary", all).GetValue(ext);
				grid = (DataGridView)page.GetType().GetField("dgvArbitrary", all).GetValue(page);
				// Whether the Arbitrary page is shown is read inside the callback, while the
				// module is running.
				shown = ext.Layout.GetItem("Arbitrary").Visible;
			});
			Assert.True(shown);
			DataGridViewRow row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
			// The drawn bar must give the grid's only row, whose fifth cell starts with its
			// diameter in millimetres, 12.
			Assert.Equal("12", row.Cells[4].Value.ToString().Split(' ')[0]);
		}
	}
}
