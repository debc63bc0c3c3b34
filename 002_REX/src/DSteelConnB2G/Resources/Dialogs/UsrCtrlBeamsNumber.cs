using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnB2G.Resources.Dialogs
{
	/// <summary>
	/// The number of beams framing into the girder's web: one (right) or two (left and right), and,
	/// for two, whether the joint is symmetrical. A change writes Data.Selection at once and
	/// refreshes the component page, whose element types depend on it.
	/// </summary>
	internal class UsrCtrlBeamsNumber : REXExtensionControl, RassExtensionDialInterface
	{
		private Data m_Data;
		private Extension ext;
		private BitmapManagerSelection bMgr;
		private bool setDialogFlag;

		internal GroupBox BeamsGroupBox;
		internal RadioButton OneBeamRadioButton;
		internal RadioButton TwoBeamsRadioButton;
		internal CheckBox SymmetricalCheckBox;

		/// <summary>Used by the designer code of UsrCtrlSelectElement, which replaces it.</summary>
		public UsrCtrlBeamsNumber()
		{
			InitializeComponent();
		}

		public UsrCtrlBeamsNumber(REXExtension Ext, BitmapManagerSelection bMgr)
			: base(Ext)
		{
			InitializeComponent();
			this.bMgr = bMgr;
			ext = (Extension)ThisExtension;
			m_Data = ext.Data;
		}

		private void InitializeComponent()
		{
			BeamsGroupBox = new GroupBox();
			OneBeamRadioButton = new RadioButton();
			TwoBeamsRadioButton = new RadioButton();
			SymmetricalCheckBox = new CheckBox();
			BeamsGroupBox.SuspendLayout();
			SuspendLayout();

			OneBeamRadioButton.Name = "OneBeamRadioButton";
			OneBeamRadioButton.Text = "One beam";
			OneBeamRadioButton.Location = new Point(10, 18);
			OneBeamRadioButton.Size = new Size(110, 20);
			OneBeamRadioButton.CheckedChanged += BeamsRadioButton_CheckedChanged;

			TwoBeamsRadioButton.Name = "TwoBeamsRadioButton";
			TwoBeamsRadioButton.Text = "Two beams";
			TwoBeamsRadioButton.Location = new Point(130, 18);
			TwoBeamsRadioButton.Size = new Size(110, 20);
			TwoBeamsRadioButton.CheckedChanged += BeamsRadioButton_CheckedChanged;

			SymmetricalCheckBox.Name = "SymmetricalCheckBox";
			SymmetricalCheckBox.Text = "Symmetrical";
			SymmetricalCheckBox.Location = new Point(250, 18);
			SymmetricalCheckBox.Size = new Size(110, 20);
			SymmetricalCheckBox.CheckedChanged += SymmetricalCheckBox_CheckedChanged;

			BeamsGroupBox.Name = "BeamsGroupBox";
			BeamsGroupBox.Text = "Beams";
			BeamsGroupBox.Location = new Point(3, 0);
			BeamsGroupBox.Size = new Size(370, 46);
			BeamsGroupBox.Controls.Add(OneBeamRadioButton);
			BeamsGroupBox.Controls.Add(TwoBeamsRadioButton);
			BeamsGroupBox.Controls.Add(SymmetricalCheckBox);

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
			TwoBeamsRadioButton.Checked = m_Data.Selection.beamExistLeft;
			OneBeamRadioButton.Checked = !m_Data.Selection.beamExistLeft;
			SymmetricalCheckBox.Checked = m_Data.Selection.symmetrical;
			SymmetricalCheckBox.Enabled = m_Data.Selection.beamExistLeft;
			setDialogFlag = false;
		}

		public void SetData()
		{
			m_Data.Selection.beamExistLeft = TwoBeamsRadioButton.Checked;
			m_Data.Selection.symmetrical = TwoBeamsRadioButton.Checked && SymmetricalCheckBox.Checked;
		}

		/// <summary>
		/// Writes the choice and refreshes the component page: its element type, picture and
		/// combo, and the left parts' exist flags (the combo's handler sets them; without a left
		/// beam they go).
		/// </summary>
		private void Changed()
		{
			SetData();
			SymmetricalCheckBox.Enabled = m_Data.Selection.beamExistLeft;
			ext.ControlSelection.ctrlComponentType.SetDialog();
			bMgr.ElementsComboChanged();
		}

		private void BeamsRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (setDialogFlag || m_Data == null || !((RadioButton)sender).Checked)
				return;
			Changed();
		}

		private void SymmetricalCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (setDialogFlag || m_Data == null)
				return;
			Changed();
		}
	}
}
