using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using static REX.DSteelConnColumnB.Data;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
	/// <summary>
	/// Part of the column page for a fixed base: the stiffener type (none, simple, trapezoid,
	/// complex) and whether simple or trapezoid stiffeners carry an upper plate
	/// (Data.BaseStiffTypes). A change is stored at once, handed to the stiffeners and welds pages
	/// and announced by ProperLayoutChanged, so the other sketches and fields follow.
	/// </summary>
	internal class UsrCtrlBaseTypeFix : UserControlBaseClass
	{
		public delegate void OnProperLayoutChange();

		/// <summary>
		/// Raised after the user changes the stiffener type or the upper plate.
		/// </summary>
		public event OnProperLayoutChange ProperLayoutChanged;

		private GroupBox TypeGroupBox;
		private ComboBox stiffTypeComboBox;
		private CheckBox upperPlateCheckBox;
		private bool m_Filling;

		public UsrCtrlBaseTypeFix(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			InitializeControl();
		}

		/// <summary>
		/// Only simple and trapezoid stiffeners can carry an upper plate.
		/// </summary>
		public void ShowProperControls()
		{
			BaseStiffTypesParams.StiffTypes type = ThisData.BaseStiffTypes.stiffType;
			upperPlateCheckBox.Enabled = type == BaseStiffTypesParams.StiffTypes.simple || type == BaseStiffTypesParams.StiffTypes.trapezoid;
		}

		protected override void SetDialog_Common()
		{
			m_Filling = true;
			stiffTypeComboBox.SelectedIndex = (int)ThisData.BaseStiffTypes.stiffType;
			upperPlateCheckBox.Checked = ThisData.BaseStiffTypes.isUpperPlate;
			m_Filling = false;
			ShowProperControls();
		}

		protected override void SetData_Common()
		{
			if (stiffTypeComboBox.SelectedIndex >= 0)
				ThisData.BaseStiffTypes.stiffType = (BaseStiffTypesParams.StiffTypes)stiffTypeComboBox.SelectedIndex;
			ThisData.BaseStiffTypes.isUpperPlate = upperPlateCheckBox.Checked;
		}

		private void TypeChanged(object sender, EventArgs e)
		{
			if (m_Filling || ThisExtension == null)
				return;
			SetData_Common();
			ShowProperControls();
			ThisMainExtension.CtrlStiffeners.OnChangeProfile();
			ThisMainExtension.CtrlWelds.SetEnabledWeldsCtrls();
			if (ProperLayoutChanged != null)
				ProperLayoutChanged();
		}

		private void InitializeComponent()
		{
			TypeGroupBox = new GroupBox();
			stiffTypeComboBox = new ComboBox();
			upperPlateCheckBox = new CheckBox();
			Label stiffTypeLabel = new Label();
			SuspendLayout();

			stiffTypeLabel.AutoSize = true;
			stiffTypeLabel.Location = new Point(10, 25);
			stiffTypeLabel.Text = "Stiffeners";

			// The items follow the order of BaseStiffTypesParams.StiffTypes.
			stiffTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			stiffTypeComboBox.Items.AddRange(new object[] { "None", "Simple", "Trapezoid", "Complex" });
			stiffTypeComboBox.Location = new Point(150, 22);
			stiffTypeComboBox.Size = new Size(130, 21);
			stiffTypeComboBox.SelectedIndexChanged += new EventHandler(TypeChanged);

			upperPlateCheckBox.AutoSize = true;
			upperPlateCheckBox.Location = new Point(10, 52);
			upperPlateCheckBox.Text = "Upper plate";
			upperPlateCheckBox.CheckedChanged += new EventHandler(TypeChanged);

			TypeGroupBox.Location = new Point(0, 0);
			TypeGroupBox.Size = new Size(295, 80);
			TypeGroupBox.Text = "Base type: fixed";
			TypeGroupBox.Controls.Add(stiffTypeLabel);
			TypeGroupBox.Controls.Add(stiffTypeComboBox);
			TypeGroupBox.Controls.Add(upperPlateCheckBox);

			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(TypeGroupBox);
			Name = "UsrCtrlBaseTypeFix";
			Size = new Size(298, 83);
			ResumeLayout(false);
		}
	}
}
