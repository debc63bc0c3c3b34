using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
	/// <summary>
	/// The beams on the column's web: whether a second beam comes from the left (shown for web
	/// connections only; the web or flange choice is on the component page). A change writes
	/// Data.Selection at once and refreshes the component page and the picture, which depend on it.
	/// </summary>
	internal class UsrCtrlBeamsNumber : REXExtensionControl, RassExtensionDialInterface
	{
		private Data m_Data;
		private Extension ext;
		private BitmapManagerSelection bMgr;
		private bool setDialogFlag;

		internal GroupBox BeamsGroupBox;
		internal CheckBox LeftBeamCheckBox;

		public UsrCtrlBeamsNumber()
		{
			InitializeComponent();
		}

		public void SetParameters(REXExtension Ext, BitmapManagerSelection bMgr)
		{
			ThisExtension = Ext;
			this.bMgr = bMgr;
			ext = (Extension)Ext;
			m_Data = ext.Data;
		}

		private void InitializeComponent()
		{
			BeamsGroupBox = new GroupBox();
			LeftBeamCheckBox = new CheckBox();
			BeamsGroupBox.SuspendLayout();
			SuspendLayout();

			LeftBeamCheckBox.Name = "LeftBeamCheckBox";
			LeftBeamCheckBox.Text = "Left beam";
			LeftBeamCheckBox.Location = new Point(10, 18);
			LeftBeamCheckBox.Size = new Size(110, 20);
			LeftBeamCheckBox.CheckedChanged += LeftBeamCheckBox_CheckedChanged;

			BeamsGroupBox.Name = "BeamsGroupBox";
			BeamsGroupBox.Text = "Beams";
			BeamsGroupBox.Location = new Point(3, 0);
			BeamsGroupBox.Size = new Size(370, 46);
			BeamsGroupBox.Controls.Add(LeftBeamCheckBox);

			Controls.Add(BeamsGroupBox);
			Name = "UsrCtrlBeamsNumber";
			Size = new Size(380, 50);
			BeamsGroupBox.ResumeLayout(false);
			ResumeLayout(false);
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		public void SetDialog()
		{
			setDialogFlag = true;
			LeftBeamCheckBox.Checked = m_Data.Selection.beamExistLeft;
			setDialogFlag = false;
		}

		public void SetData()
		{
			m_Data.Selection.beamExistLeft = LeftBeamCheckBox.Checked;
		}

		private void LeftBeamCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (setDialogFlag || m_Data == null)
				return;
			SetData();
			ext.ControlSelection.SetDialog();
		}
	}
}
