using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using static REX.DSteelConnColumnB.Data;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
	/// <summary>
	/// Part of the column page for a pinned base: how the column is joined to the foot plate
	/// (none, welds, angles) and the stiffener type (none, simple, trapezoid) (Data.BaseStiffTypes).
	/// A base joined by angles has no stiffeners. A change is stored at once, handed to the
	/// stiffeners and welds pages and announced by ProperLayoutChanged.
	/// </summary>
	internal class UsrCtrlBaseTypePinn : UserControlBaseClass
	{
		public delegate void OnProperLayoutChange();

		/// <summary>
		/// Raised after the user changes the complement or the stiffener type.
		/// </summary>
		public event OnProperLayoutChange ProperLayoutChanged;

		private GroupBox TypeGroupBox;
		private ComboBox complComboBox;
		private ComboBox stiffTypeComboBox;
		private Label stiffTypeLabel;
		private bool m_Filling;

		public UsrCtrlBaseTypePinn(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			InitializeControl();
		}

		/// <summary>
		/// The stiffener type is open but for a base joined by angles.
		/// </summary>
		public void ShowProperControls()
		{
			bool stiffeners = ThisData.BaseStiffTypes.pinnCompl != BaseStiffTypesParams.PinnCompls.angles;
			stiffTypeLabel.Enabled = stiffeners;
			stiffTypeComboBox.Enabled = stiffeners;
		}

		protected override void SetDialog_Common()
		{
			m_Filling = true;
			complComboBox.SelectedIndex = (int)ThisData.BaseStiffTypes.pinnCompl;
			// A pinned base offers no complex stiffeners; a stored one shows as no selection.
			int stiff = (int)ThisData.BaseStiffTypes.stiffType;
			stiffTypeComboBox.SelectedIndex = stiff < stiffTypeComboBox.Items.Count ? stiff : -1;
			m_Filling = false;
			ShowProperControls();
		}

		protected override void SetData_Common()
		{
			if (complComboBox.SelectedIndex >= 0)
				ThisData.BaseStiffTypes.pinnCompl = (BaseStiffTypesParams.PinnCompls)complComboBox.SelectedIndex;
			if (stiffTypeComboBox.SelectedIndex >= 0)
				ThisData.BaseStiffTypes.stiffType = (BaseStiffTypesParams.StiffTypes)stiffTypeComboBox.SelectedIndex;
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
			complComboBox = new ComboBox();
			stiffTypeComboBox = new ComboBox();
			stiffTypeLabel = new Label();
			Label complLabel = new Label();
			SuspendLayout();

			complLabel.AutoSize = true;
			complLabel.Location = new Point(10, 25);
			complLabel.Text = "Joined by";

			// The items follow the order of BaseStiffTypesParams.PinnCompls.
			complComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			complComboBox.Items.AddRange(new object[] { "None", "Welds", "Angles" });
			complComboBox.Location = new Point(150, 22);
			complComboBox.Size = new Size(130, 21);
			complComboBox.SelectedIndexChanged += new EventHandler(TypeChanged);

			stiffTypeLabel.AutoSize = true;
			stiffTypeLabel.Location = new Point(10, 52);
			stiffTypeLabel.Text = "Stiffeners";

			// The items follow the first values of BaseStiffTypesParams.StiffTypes.
			stiffTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			stiffTypeComboBox.Items.AddRange(new object[] { "None", "Simple", "Trapezoid" });
			stiffTypeComboBox.Location = new Point(150, 49);
			stiffTypeComboBox.Size = new Size(130, 21);
			stiffTypeComboBox.SelectedIndexChanged += new EventHandler(TypeChanged);

			TypeGroupBox.Location = new Point(0, 0);
			TypeGroupBox.Size = new Size(295, 80);
			TypeGroupBox.Text = "Base type: pinned";
			TypeGroupBox.Controls.Add(complLabel);
			TypeGroupBox.Controls.Add(complComboBox);
			TypeGroupBox.Controls.Add(stiffTypeLabel);
			TypeGroupBox.Controls.Add(stiffTypeComboBox);

			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(TypeGroupBox);
			Name = "UsrCtrlBaseTypePinn";
			Size = new Size(298, 83);
			ResumeLayout(false);
		}
	}
}
