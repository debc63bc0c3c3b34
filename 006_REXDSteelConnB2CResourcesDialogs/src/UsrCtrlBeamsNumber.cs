using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
	/// <summary>
	/// The beam's position on the column: on its web or on its flange, and, on the web, whether a
	/// second beam comes from the left. A change writes Data.Selection at once and refreshes the
	/// component page and the picture, which depend on it.
	/// </summary>
	internal class UsrCtrlBeamsNumber : REXExtensionControl, RassExtensionDialInterface
	{
		private Data m_Data;
		private Extension ext;
		private BitmapManagerSelection bMgr;
		private bool setDialogFlag;

		internal GroupBox PositionGroupBox;
		internal RadioButton WebRadioButton;
		internal RadioButton FlangeRadioButton;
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
			PositionGroupBox = new GroupBox();
			WebRadioButton = new RadioButton();
			FlangeRadioButton = new RadioButton();
			LeftBeamCheckBox = new CheckBox();
			PositionGroupBox.SuspendLayout();
			SuspendLayout();

			WebRadioButton.Name = "WebRadioButton";
			WebRadioButton.Text = "Column web";
			WebRadioButton.Location = new Point(10, 18);
			WebRadioButton.Size = new Size(110, 20);
			WebRadioButton.CheckedChanged += PositionRadioButton_CheckedChanged;

			FlangeRadioButton.Name = "FlangeRadioButton";
			FlangeRadioButton.Text = "Column flange";
			FlangeRadioButton.Location = new Point(130, 18);
			FlangeRadioButton.Size = new Size(110, 20);
			FlangeRadioButton.CheckedChanged += PositionRadioButton_CheckedChanged;

			LeftBeamCheckBox.Name = "LeftBeamCheckBox";
			LeftBeamCheckBox.Text = "Left beam";
			LeftBeamCheckBox.Location = new Point(250, 18);
			LeftBeamCheckBox.Size = new Size(110, 20);
			LeftBeamCheckBox.CheckedChanged += LeftBeamCheckBox_CheckedChanged;

			PositionGroupBox.Name = "PositionGroupBox";
			PositionGroupBox.Text = "Beam position";
			PositionGroupBox.Location = new Point(3, 0);
			PositionGroupBox.Size = new Size(370, 46);
			PositionGroupBox.Controls.Add(WebRadioButton);
			PositionGroupBox.Controls.Add(FlangeRadioButton);
			PositionGroupBox.Controls.Add(LeftBeamCheckBox);

			Controls.Add(PositionGroupBox);
			Name = "UsrCtrlBeamsNumber";
			Size = new Size(380, 50);
			PositionGroupBox.ResumeLayout(false);
			ResumeLayout(false);
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		public void SetDialog()
		{
			setDialogFlag = true;
			bool web = m_Data.Selection.beamType == Data.SelectionParams.BeamType.web;
			WebRadioButton.Checked = web;
			FlangeRadioButton.Checked = !web;
			LeftBeamCheckBox.Checked = m_Data.Selection.beamExistLeft;
			LeftBeamCheckBox.Enabled = web;
			setDialogFlag = false;
		}

		public void SetData()
		{
			m_Data.Selection.beamType = FlangeRadioButton.Checked ? Data.SelectionParams.BeamType.flange : Data.SelectionParams.BeamType.web;
			m_Data.Selection.beamExistLeft = WebRadioButton.Checked && LeftBeamCheckBox.Checked;
		}

		private void Changed()
		{
			SetData();
			LeftBeamCheckBox.Enabled = WebRadioButton.Checked;
			ext.ControlSelection.SetDialog();
		}

		private void PositionRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (setDialogFlag || m_Data == null || !((RadioButton)sender).Checked)
				return;
			Changed();
		}

		private void LeftBeamCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (setDialogFlag || m_Data == null)
				return;
			Changed();
		}
	}
}
