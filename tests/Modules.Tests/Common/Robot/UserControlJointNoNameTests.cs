/*
 * Drives the joint number/name control on an extension built over a fresh Robot model. SetLayout
 * and SetDialog fill the two combo boxes from the open joint, and SetData reads them back, raising
 * WasChanged only after an edit.
 */
using System.Linq;
using System.Windows.Forms;
using HostRun;
using REX.Common;
using REX.Common.Robot.Components;
using RobotOM;
using Xunit;

namespace Modules.Tests.Common.Robot
{
	/// <summary>The joint number/name control on the host's open joint.</summary>
	public class UserControlJointNoNameTests
	{
		[Fact]
		public void ShowsTheOpenJointAndMarksARename()
		{
			RobotModel model;
			REXExtension extension = RobotExtension.Create(out model);
			UserControlJointNoName control = new UserControlJointNoName(extension);
			ComboBox number = (ComboBox)control.Controls.Find("NumberComboBox", true)[0];
			ComboBox name = (ComboBox)control.Controls.Find("NameComboBox", true)[0];

			control.SetLayout();
			control.SetDialog();
			Assert.Equal("1", number.Text);
			Assert.Equal("FixedColumn", name.Text);
			control.SetData();
			Assert.False(control.WasChanged);

			// A new name keeps joint number 1, leaves the connection type unknown and is added to
			// the name list.
			name.Text = "Base A";
			control.SetData();
			Assert.Equal("Base A", control.JointInfo.Name);
			Assert.Equal(1, control.JointInfo.Number);
			Assert.True(control.WasChanged);
			Assert.Equal(IRJointConnectionType.I_JCT_UNKNOWN, control.JointInfo.Type);
			Assert.Contains("Base A", name.Items.Cast<object>().Select(o => o.ToString()));
		}
	}
}
