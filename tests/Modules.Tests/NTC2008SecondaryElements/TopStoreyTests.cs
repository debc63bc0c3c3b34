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
			// Started as HostRun's analysis start does, in full control mode.
			Assert.True(HostRun.AnalysisRun.Start(HostRun.RobotModel.Load("models/secondary-top-storey.txt"), start, REXControlMode.Full, out context));
			Extension extension = (Extension)start.ApplicationRef.GetExtension();
			using (Form form = new Form())
			{
				form.Controls.AddRange(new Control[] { extension.CtrlSecondary, extension.CtrlResults });
				form.Show();
				// Several bars can go in one entry, separated by spaces.
				extension.CtrlSecondary.Controls.Find("rexEditBox1", true)[0].Text = "7 8 9";
				((Button)extension.CtrlSecondary.Controls.Find("buttonAdd", true)[0]).PerformClick();
				((Button)extension.CtrlResults.Controls.Find("buttonCheck", true)[0]).PerformClick();
				DataGridView storeys = (DataGridView)extension.CtrlResults.Controls.Find("dataGridViewStoreyResults", true)[0];
				// All three storeys show 10.00. The top level counts its column although 3 x 3.2
				// sums to 9.600000000000001, not the column's 9.6.
				Assert.Equal(new[] { "10.00", "10.00", "10.00" }, storeys.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()));
			}
		}
	}
}
