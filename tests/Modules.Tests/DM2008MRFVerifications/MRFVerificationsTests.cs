/*
 * Runs the moment resisting frame module on a two-storey frame and drives its beam, column, node
 * and node-results pages through private fields and button handlers. The column and node pages are
 * filled with SetDialog before their handlers run. The node check works out column/beam capacity
 * ratios, moves to the results page and can save a bar group per node into the model. The
 * ductility class and the division points are kept by the module and read back from the stored
 * schema or from the data after OK.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008MRFNode;
using HostRun;
using REX.Common;
using REX.DM2008MRFVerifications;
using RobotOM;
using Xunit;

namespace Modules.Tests.DM2008MRFVerifications
{
	/// <summary>The moment resisting frame checks (DM2008MRFVerifications), started as HostRun's analysis
	/// start does on models/mrf-robot.txt: a two-storey frame of HEB 200 columns (bars 1-4) and IPE 300
	/// beams along X (5, 6) and along Y (7), S275, seismic cases 2 and 3.</summary>
	public class MRFVerificationsTests
	{
		private readonly RobotModel model = RobotModel.Load("models/mrf-robot.txt");

		private Extension Start()
		{
			REXContext context;
			REX.DM2008MRFVerifications.Application start = new REX.DM2008MRFVerifications.Application();
			Assert.True(AnalysisRun.Start(model, start, REXControlMode.Full, out context));
			return (Extension)start.ApplicationRef.GetExtension();
		}

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static void Click(object owner, string name)
		{
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, System.EventArgs.Empty });
		}

		[Fact]
		public void BeamPageListsTheFrameBeamsAndSavesTheDuctilityClass()
		{
			Extension extension = Start();
			DataGridView grid = Field<DataGridView>(extension.CtrlBeams, "dataGridViewMRFBeams");
			// Three rows for beams 5 to 7, with the section name in the third cell. The label
			// counts two SLV combinations, as many as the model's seismic cases.
			Assert.Equal(new[] { "5", "6", "7" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
			Assert.Equal("IPE 300", grid.Rows[0].Cells[2].Value);
			Assert.Equal("(0.00; 0.00; 1.00)", grid.Rows[2].Cells[4].Value);
			Assert.Equal("2", Field<Label>(extension.CtrlBeams, "labelSLVCombinations").Text);

			// Ticking CDB stores the class in the DM2008Steel schema at once, as the enum's name.
			Field<RadioButton>(extension.CtrlBeams, "radioButtonDcutilityClassCDB").Checked = true;
			string stored;
			model.Application.Project.Structure.ExtParams.Schemas.Create("DM2008Steel").GetParam(0, "DuctilityClass", out stored);
			Assert.Equal(DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType.CDB, (DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType)System.Enum.Parse(typeof(DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType), stored));
		}

		[Fact]
		public void DivisionPointsTypedOnTheBeamPageAreTheOnesOkKeeps()
		{
			Extension extension = Start();
			// The typed 7 is taken into NumOfDivisionPoint when the extension closes with OK.
			Field<REX.Controls.Forms.REXEditBox>(extension.CtrlBeams, "rexEditBoxPointDivision").Text = "7";
			Assert.True(extension.OnCanClose(REXCanCloseType.OK));
			Assert.Equal(7, extension.Data.NumOfDivisionPoint);
		}

		[Fact]
		public void ColumnPageTicksAndUnticksColumnsByTheHostsBarList()
		{
			Extension extension = Start();
			extension.CtrlColumns.SetDialog();
			Data data = extension.Data;
			Assert.Equal(new[] { 1, 2, 3, 4 }, data.mrfColumnsVerification.GetMRFColumnList.Select(c => c.BarNumber));

			Click(extension.CtrlColumns, "buttonNone_Click");
			// Bar 7 is a beam with no row here, so only columns 2 and 3 get ticked. The grid's
			// second row, column 2, shows the tick.
			Field<REX.Controls.Forms.REXEditBox>(extension.CtrlColumns, "rexEditBoxBarList").Text = "2to3 7";
			Click(extension.CtrlColumns, "buttonCheckSelected_Click");
			Assert.Equal(new[] { 2, 3 }, data.mrfColumnsVerification.GetMRFColumnList.Where(c => c.ToBeChecked).Select(c => c.BarNumber));
			Assert.True((bool)Field<DataGridView>(extension.CtrlColumns, "dataGridViewMRFColumns").Rows[1].Cells[0].Value);
		}

		[Fact]
		public void NodeCheckComparesColumnAndBeamCapacitiesAndSavesGroups()
		{
			Extension extension = Start();
			extension.CtrlNodes.SetDialog();
			Data data = extension.Data;
			Assert.Equal(new[] { 3, 4, 5, 6 }, data.mrfNodeVerification.GetMRFNodeList.Select(n => n.NodeNumber));

			Click(extension.CtrlNodes, "buttonCalculation_Click");
			MRFNode node3 = data.mrfNodeVerification.GetMRFNodeList[0];
			Assert.Equal(1, node3.BottomColumn);
			Assert.Equal(3, node3.TopColumn);
			// γRd Mpl,b / Σ Mpl,c (1 - NEd/Npl,Rd): IPE 300 Wpl 602.1 cm3; HEB 200 Wpl 620.0 cm3, A 75.3 cm2.
			double npl = 0.00753 * 275e6 / 1.05;
			double expected = 1.3 * 6.021e-4 / (6.2e-4 * (1 - 300000 / npl) + 6.2e-4 * (1 - 150000 / npl));
			Assert.Equal(expected, node3.RatioY, 2);
			Assert.True(node3.RatioZ > 1);      // the beam along Y meets the columns' weak axis
			// The Y ratio passes but Z is above 1, so the node fails, and NodesResultsUpdated
			// records that results exist.
			Assert.False(node3.Verified);
			Assert.True(data.NodesResultsUpdated);

			// Saving creates one bar group per node, four in all. Node 3's group holds columns 1
			// and 3 and beams 5 and 7.
			Click(extension.CtrlNodes, "buttonSaveGroups_Click");
			RobotGroupServer groups = model.Application.Project.Structure.Groups;
			Assert.Equal("1 3 5 7", groups.Get(IRobotObjectType.I_OT_BAR, groups.Find(IRobotObjectType.I_OT_BAR, "MRF node 3")).SelList);
			Assert.Equal(4, groups.All.Count());
		}

		[Fact]
		public void NodeCheckShowsItsResultsAndWarningsOnTheResultsPage()
		{
			Extension extension = Start();
			extension.CtrlNodes.SetDialog();
			// A warning on bar 7 is registered before the calculation, so the results page lists
			// it.
			extension.Data.messageManager.AddWarning(7, DM2008Steel.DM2008BarMessageManager.BAR_MESSAGE_CODE.BAR_WARNING_DM2008_SECTION_NOT_VALID);
			Click(extension.CtrlNodes, "buttonCalculation_Click");
			// The calculation moves the layout to page L10. The results grid lists the four nodes
			// with RatioY to three decimals.
			Assert.Equal("L10", extension.Layout.Current.Name);
			DataGridView grid = Field<DataGridView>(extension.CtrlNodesResults, "dataGridViewNodesResults");
			Assert.Equal(new[] { "3", "4", "5", "6" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
			Assert.Equal(extension.Data.mrfNodeVerification.GetMRFNodeList[0].RatioY.ToString("0.000"), grid.Rows[0].Cells[2].Value);
			Assert.Contains(" 7", Field<RichTextBox>(extension.CtrlNodesResults, "richTextBoxWarnings").Text);
		}

		/// <summary>The framework window's notes command: one report of every page's notes, with the
		/// project's file at its foot, saved where the run's context says.</summary>
		[Fact]
		public void NotesCommandWritesOneReportOfEveryPage()
		{
			// The notes HTML must hold the three page titles and the model file's name.
			string html = Common.NotesRun.Of(model, new REX.DM2008MRFVerifications.Application());
			foreach (string title in new[] { "Moment resisting frames: beams", "Moment resisting frames: columns", "Moment resisting frames: nodes", "mrf-robot.txt" })
				Assert.Contains(title, html);
		}
	}
}
