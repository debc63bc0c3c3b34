/*
 * Runs the concentric bracing module on a loaded model and drives its pages the way the UI would.
 * Private grids, labels and edit boxes are reached through reflection, and button handlers are
 * invoked directly. The check's results on the extension's data are then compared with hand-worked
 * values. Tests that change forces or stored parameters do so before Start, because the module
 * reads them while starting. The code parameters module writes β into the same model, so a bracing
 * module started after it reads that β.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008ConcentricBracingFrames;
using HostRun;
using REX.DM2008ConcentricBracings;
using Xunit;

namespace Modules.Tests.DM2008ConcentricBracings
{
	/// <summary>The concentric bracing checks (DM2008ConcentricBracings), started as HostRun's analysis
	/// start does on models/cbf-robot.txt: three storeys of an X-braced bay, HEB 200 columns (1-6), HEB 160
	/// diagonals (10-15, Npl,Rd = 1422 kN), S275, seismic cases 2 and 3.</summary>
	public class ConcentricBracingsTests
	{
		/// <summary>
		/// xUnit builds a new class instance for each test, so every test loads its own model and
		/// its changes to forces or schemas stay within it.
		/// </summary>
		private readonly RobotModel model = RobotModel.Load("models/cbf-robot.txt");

		/// <summary>
		/// Starts the module through HostRun in full control mode and fails the test if the start
		/// is refused. It returns the extension whose pages and data the tests drive.
		/// </summary>
		private Extension Start()
		{
			REXContext context;
			REX.DM2008ConcentricBracings.Application start = new REX.DM2008ConcentricBracings.Application();
			Assert.True(AnalysisRun.Start(model, start, REXControlMode.Full, out context));
			return (Extension)start.ApplicationRef.GetExtension();
		}

		/// <summary>
		/// Reads a private instance field by name. A misspelled or renamed field makes GetField
		/// return null, so the test fails here.
		/// </summary>
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>
		/// Invokes a private event handler with a null sender and empty arguments, so the handlers
		/// exercised here must not rely on the sender.
		/// </summary>
		private static void Click(object owner, string name)
		{
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, System.EventArgs.Empty });
		}

		[Fact]
		public void ColumnPageListsTheColumnsByStoreyAndTicksByBarList()
		{
			Extension extension = Start();
			DataGridView grid = Field<DataGridView>(extension.CtrlColumns, "dataGridViewColumns");
			// The second cell holds the storey, so the six columns come two to a storey over the
			// three storeys.
			Assert.Equal(new[] { "1", "1", "2", "2", "3", "3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
			Assert.Equal("6", Field<Label>(extension.CtrlColumns, "labelTotalColumns").Text);

			// Everything is unticked first so the assertion sees only what the bar list ticks.
			// "3to4 10" also names bar 10, a diagonal with no row here, so only 3 and 4 end up
			// ticked.
			Click(extension.CtrlColumns, "buttonNone_Click");
			Field<REX.Controls.Forms.REXEditBox>(extension.CtrlColumns, "rexEditBoxBarList").Text = "3to4 10";
			Click(extension.CtrlColumns, "buttonCheckSelected_Click");
			Assert.Equal(new[] { 3, 4 }, extension.Data.columnVerifications.ElementList.Where(c => c.ToBeChecked).Select(c => c.BarNumber));
		}

		[Fact]
		public void BracingCheckGivesRatiosSlendernessOmegaSpreadAndStoreys()
		{
			Extension extension = Start();
			Click(extension.CtrlBracings, "buttonCalculation_Click");
			DM2008ConcentricBracingVerifications check = extension.Data.concentricBracingVerifications;

			DM2008ConcentricBracing bar10 = check.XConcentricBracingList[0];
			// The third argument is the number of decimal places. Npl,Rd = 0.00543 × 275e6 / 1.05
			// ≈ 1 422 143 N, so NEd/Npl,Rd ≈ 420 000 / 1 422 143 ≈ 0.295.
			Assert.Equal(420000, bar10.Ned, 0);
			Assert.Equal(420000 / (0.00543 * 275e6 / 1.05), bar10.NedOnNplRd, 6);
			Assert.Equal(1.98, bar10.LambdaZ, 2);
			Assert.True(bar10.Verified);
			// Ω from 1422/420 (storey 1) to 1422/340 (storey 2): 420/340 - 1 = 23.5 % ≤ 25 %.
			Assert.Equal(420.0 / 340 - 1, check.GetMaxDeltaOmegaPercent, 6);
			Assert.True(check.OmegaVerified);
			Assert.True(check.StoreysVerified);
			// The property holds the spread as a fraction (0.2353), while the label shows it as a
			// percentage with two decimals.
			Assert.Equal("23.53", Field<Label>(extension.CtrlBracings, "labelDeltaOmegaVal").Text);
			// One row per diagonal, bars 10 to 15.
			Assert.Equal(6, Field<DataGridView>(extension.CtrlBracings, "dataGridViewBracingsVerifications").Rows.Count);
		}

		[Fact]
		public void OmegaSpreadAndStoreyBalanceFailWhenOneDiagonalIsWeakOrMissing()
		{
			// Lowers bar 14's force in case 3 to 250 kN at both ends and stores a member list
			// without bar 15, both before Start so the module reads them. The Ω spread and the
			// storey balance then both fail, and the warning names storey 3 in X.
			model.Application.Project.Structure.Results.Bars.Forces.Set(14, 3, new RobotOM.RobotBarForceData { FX = -250000 }, new RobotOM.RobotBarForceData { FX = -250000 });
			model.Application.Project.Structure.ExtParams.Schemas.Create("DM2008Steel").SetParam(0, "Members", "1 2 3 4 5 6 10 11 12 13 14");
			Extension extension = Start();
			Click(extension.CtrlBracings, "buttonCalculation_Click");
			DM2008ConcentricBracingVerifications check = extension.Data.concentricBracingVerifications;
			Assert.False(check.OmegaVerified);
			Assert.False(check.StoreysVerified);
			Assert.Contains("Storey 3, direction X", check.Warnings);
		}

		[Fact]
		public void StoreysOnlyCheckShowsTheStoreysOnTheBracingsPage()
		{
			Extension extension = Start();
			// Index 2 picks the storeys-only check. After the calculation the layout moves to page
			// L3, which shows the bracings page itself.
			Field<ComboBox>(extension.CtrlBracings, "comboBoxVerifications").SelectedIndex = 2;
			Click(extension.CtrlBracings, "buttonCalculation_Click");
			Assert.Equal("L3", extension.Layout.Current.Name);
			Assert.Same(extension.CtrlBracings, extension.Layout.Current.Control);
			Assert.Equal("Verified", Field<Label>(extension.CtrlBracings, "labelStoreysVerified").Text);
		}

		/// <summary>β typed on the code parameters' bracings page (020) is the one the check reads, shown
		/// there with its decimals; under a comma-decimal culture too, where 020 stores it as "0,5".</summary>
		[Fact]
		public void BetaSetOnTheBracingsPageChangesTheSlenderness()
		{
			// The thread culture becomes Italian for the test and is put back in finally, so a
			// failing assertion leaves no comma-decimal culture for later tests on this thread.
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
			try
			{
				SetBetaOnTheBracingsPageAndCheck();
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		private void SetBetaOnTheBracingsPageAndCheck()
		{
			REXContext context;
			REX.DM2008SteelMembersCodeParameters.Application parameters = new REX.DM2008SteelMembersCodeParameters.Application();
			Assert.True(AnalysisRun.Start(model, parameters, REXControlMode.Full, out context));
			REX.DM2008SteelMembersCodeParameters.Extension codes = (REX.DM2008SteelMembersCodeParameters.Extension)parameters.ApplicationRef.GetExtension();
			// Button.PerformClick raises Click only on a visible, enabled button, so the page is
			// hosted in a shown form. The using block disposes the form afterwards.
			using (Form form = new Form())
			{
				form.Controls.Add(codes.CtrlConcentricBracings);
				form.Show();
				// β = 0.5 is applied to bar 10 only, and the grid shows it with three decimals.
				codes.CtrlConcentricBracings.Controls.Find("rexEditBoxBracingBetaZ", true)[0].Text = "0.5";
				codes.CtrlConcentricBracings.Controls.Find("rexEditBoxBarList", true)[0].Text = "10";
				((Button)codes.CtrlConcentricBracings.Controls.Find("buttonApplyTo", true)[0]).PerformClick();
				DataGridView grid = (DataGridView)codes.CtrlConcentricBracings.Controls.Find("dataGridViewBracingBuckling", true)[0];
				Assert.Equal("0.500", grid.Rows[0].Cells[2].Value);
			}

			Extension extension = Start();
			Click(extension.CtrlBracings, "buttonCalculation_Click");
			// Only bar 10's λ halves, from 1.98 to 0.99, while the next diagonal keeps 1.98.
			Assert.Equal(1.98 * 0.5, extension.Data.concentricBracingVerifications.XConcentricBracingList[0].LambdaZ, 2);
			Assert.Equal(1.98, extension.Data.concentricBracingVerifications.XConcentricBracingList[1].LambdaZ, 2);
		}

		[Fact]
		public void BracingNotesNameTheTypeInWords()
		{
			Extension extension = Start();
			Click(extension.CtrlBracings, "buttonCalculation_Click");
			ROHTMLLib.XHTMLDocument doc = new ROHTMLLib.XHTMLDocument();
			DM2008ConcentricBracing bracing = extension.Data.concentricBracingVerifications.XConcentricBracingList[0];
			bracing.CreateNotes(doc, true, extension.Units);
			// The notes must name the type by its readable GUI text and never by the enum member's
			// name.
			Assert.Contains(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(bracing.Type), doc.Html);
			Assert.DoesNotContain(bracing.Type.ToString(), doc.Html);
		}

		/// <summary>A concrete project gets the module's refusal at the start, and the module stops.</summary>
		[Fact]
		public void RefusesAProjectThatIsNotSteel()
		{
			System.IO.StringWriter output = new System.IO.StringWriter();
			// The environment variable is set only for this run and cleared in finally, so later
			// runs don't see it.
			System.Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
			try
			{
				// The concrete model is refused at start: Run returns ERROR and writes the refusal
				// to the given writer.
				Assert.Equal(REXResultType.ERROR, AnalysisRun.Run(RobotModel.Load("models/cbf-concrete-robot.txt"), new REX.DM2008ConcentricBracings.Application(), output));
			}
			finally
			{
				System.Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			}
			Assert.Contains("not a steel project", output.ToString());
		}

		[Fact]
		public void NotesCommandWritesTheColumnsAndBracingsPages()
		{
			// Collects the module's notes as HTML. Both page titles and the model file's name must
			// appear in it.
			string html = Common.NotesRun.Of(model, new REX.DM2008ConcentricBracings.Application());
			foreach (string title in new[] { "Concentric bracing frames - columns", "Concentric bracing frames - bracings", "cbf-robot.txt" })
				Assert.Contains(title, html);
		}
	}
}
