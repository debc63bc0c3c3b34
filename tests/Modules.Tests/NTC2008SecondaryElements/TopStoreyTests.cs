/*
 * Runs the secondary-element check on the three-storey sample through HostRun's analysis start in
 * full control mode. Bar numbers are typed into the secondary page, added, checked on the results
 * page, and the third column of the storey results grid is read. The second test works on a
 * temporary copy of the model in which bar 9's force at its end is raised from 20000 to 50000.
 */
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.NTC2008SecondaryElements.Main;
using Xunit;

namespace Modules.Tests.NTC2008SecondaryElements
{
	/// <summary>The secondary-element check on models/secondary-top-storey.txt: three storeys of 3.2 m,
	/// whose top the host adds up to 9.600000000000001, a secondary column ending at 9.6 in each.</summary>
	public class TopStoreyTests
	{
		[Fact]
		public void TheTopStoreyCountsTheColumnsEndingAtItsLevel()
		{
			REXContext context;
			REX.NTC2008SecondaryElements.Application start = new REX.NTC2008SecondaryElements.Application();
			// Start returns false when the module cannot start on the model.
			Assert.True(HostRun.AnalysisRun.Start(HostRun.RobotModel.Load("models/secondary-top-storey.txt"), start, REXControlMode.Full, out context));
			Extension extension = (Extension)start.ApplicationRef.GetExtension();
			using (Form form = new Form())
			{
				form.Controls.AddRange(new Control[] { extension.CtrlSecondary, extension.CtrlResults });
				form.Show();
				// Bars are entered as space-separated numbers.
				extension.CtrlSecondary.Controls.Find("rexEditBox1", true)[0].Text = "7 8 9";
				((Button)extension.CtrlSecondary.Controls.Find("buttonAdd", true)[0]).PerformClick();
				((Button)extension.CtrlResults.Controls.Find("buttonCheck", true)[0]).PerformClick();
				DataGridView storeys = (DataGridView)extension.CtrlResults.Controls.Find("dataGridViewStoreyResults", true)[0];
				// The top storey's level is 9.600000000000001, yet it must still count the columns
				// ending at 9.6 and show 10.00 like the others.
				Assert.Equal(new[] { "10.00", "10.00", "10.00" }, storeys.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()));
			}
		}

		/// <summary>Bar 9 runs upwards to 9.6 and carries 50 kN there: the top storey's level, just above
		/// it, reads that end (25 % of 200 kN), not the bar's start.</summary>
		[Fact]
		public void AnUpwardColumnIsReadAtItsTopEnd()
		{
			string path = System.IO.Path.GetTempFileName();
			// Only the second FY value, the force at the bar's end, is changed.
			System.IO.File.WriteAllText(path, System.IO.File.ReadAllText("models/secondary-top-storey.txt").Replace("forces 9 1 FY=20000,20000", "forces 9 1 FY=20000,50000"));
			REXContext context;
			REX.NTC2008SecondaryElements.Application start = new REX.NTC2008SecondaryElements.Application();
			Assert.True(HostRun.AnalysisRun.Start(HostRun.RobotModel.Load(path), start, REXControlMode.Full, out context));
			// The model is already loaded, so the copy is no longer needed.
			System.IO.File.Delete(path);
			Extension extension = (Extension)start.ApplicationRef.GetExtension();
			using (Form form = new Form())
			{
				form.Controls.AddRange(new Control[] { extension.CtrlSecondary, extension.CtrlResults });
				form.Show();
				extension.CtrlSecondary.Controls.Find("rexEditBox1", true)[0].Text = "9";
				((Button)extension.CtrlSecondary.Controls.Find("buttonAdd", true)[0]).PerformClick();
				((Button)extension.CtrlResults.Controls.Find("buttonCheck", true)[0]).PerformClick();
				DataGridView storeys = (DataGridView)extension.CtrlResults.Controls.Find("dataGridViewStoreyResults", true)[0];
				// The last row is the top storey: 50 kN out of 200 kN gives 25.00.
				Assert.Equal("25.00", storeys.Rows[storeys.Rows.Count - 1].Cells[2].Value.ToString());
			}
		}
	}
}
