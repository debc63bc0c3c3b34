using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Forms;
using static REX.DSteelConnColumnB.Data;
using ColumnBResources = REX.DSteelConnColumnB.Properties.Resources;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
	/// <summary>
	/// Welds page: weld thicknesses of the foot plate, wedge, washer, stiffeners, bearing and the
	/// plates weld (Data.Welds). A weld whose part is absent is disabled: the wedge weld without a
	/// wedge, the stiffener weld without stiffeners, the bearing weld but for a pinned base with a
	/// bearing, the plates weld without a base plate or with the plates weld switched off.
	/// </summary>
	internal class UsrCtrlWelds : UserControlBaseClass
	{
		private GroupBox WeldsGroupBox;
		private REXPictureBox pictureBox;
		private REXEditBox aPlateEditBox;
		private REXEditBox aWedgeEditBox;
		private REXEditBox aWasherEditBox;
		private REXEditBox aStiffEditBox;
		private REXEditBox aBearnEditBox;
		private REXEditBox aPlatesEditBox;
		private Label aWedgeLabel;
		private Label aStiffLabel;
		private Label aBearnLabel;
		private Label aPlatesLabel;
		private REXIndexLabel aWedgeIndexLabel;
		private REXIndexLabel aStiffIndexLabel;
		private REXIndexLabel aBearnIndexLabel;
		private REXIndexLabel aPlatesIndexLabel;
		private CheckBox PlatesWeldCheckBox;

		public UsrCtrlWelds(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			InitializeControl();
		}

		/// <summary>
		/// Enables the weld boxes of the parts the base has and shows the matching sketch.
		/// </summary>
		public void SetEnabledWeldsCtrls()
		{
			bool wedge = ThisData.Wedge.type != WedgeParams.Types.no;
			bool stiff = HasStiffeners();
			bool bearing = IsPinned() && ThisData.Bearing.Exists;
			bool basePlate = ThisData.Plates.isBasePlate;

			EnableRow(aWedgeLabel, aWedgeIndexLabel, aWedgeEditBox, wedge);
			EnableRow(aStiffLabel, aStiffIndexLabel, aStiffEditBox, stiff);
			EnableRow(aBearnLabel, aBearnIndexLabel, aBearnEditBox, bearing);
			PlatesWeldCheckBox.Enabled = basePlate;
			EnableRow(aPlatesLabel, aPlatesIndexLabel, aPlatesEditBox, basePlate && PlatesWeldCheckBox.Checked);

			if (wedge)
				pictureBox.Image = stiff ? ColumnBResources.BMP_Welds_with_stiffs : ColumnBResources.BMP_Welds_without_stiffs;
			else
				pictureBox.Image = stiff ? ColumnBResources.BMP_Welds_without_wedge_with_stiff : ColumnBResources.BMP_Welds_without_wedge_stiffs;
		}

		/// <summary>
		/// Called by the wedge page once it has stored the new wedge type.
		/// </summary>
		public void OnWedgeTypeChanged()
		{
			SetEnabledWeldsCtrls();
		}

		/// <summary>
		/// Called by the stiffeners page once it has stored the new stiffener type.
		/// </summary>
		public void OnStiffTypeChanged()
		{
			SetEnabledWeldsCtrls();
		}

		protected override void InitializeControl_Common()
		{
			EUnitType unit = EUnitType.UT_Length;
			foreach (REXEditBox box in new[] { aPlateEditBox, aWedgeEditBox, aWasherEditBox, aStiffEditBox, aBearnEditBox, aPlatesEditBox })
			{
				DFM.AddUnitObject(box, unit, 1);
				DFM.SetBaseMinValue(box, true, 0.0);
			}
		}

		protected override void SetLayout_Common()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		protected override void SetDialog_Common()
		{
			DFM.SetDataBase(aPlateEditBox, ThisData.Welds.aPlate);
			DFM.SetDataBase(aWedgeEditBox, ThisData.Welds.aWedge);
			DFM.SetDataBase(aWasherEditBox, ThisData.Welds.aWasher);
			DFM.SetDataBase(aStiffEditBox, ThisData.Welds.aStiff);
			DFM.SetDataBase(aBearnEditBox, ThisData.Welds.aBearn);
			DFM.SetDataBase(aPlatesEditBox, ThisData.Welds.aPlates);
			PlatesWeldCheckBox.Checked = ThisData.Welds.isPlatesWeld;

			SetEnabledWeldsCtrls();
		}

		protected override void SetData_Common()
		{
			ThisData.Welds.aPlate = DFM.GetDataBase(aPlateEditBox);
			ThisData.Welds.aWedge = DFM.GetDataBase(aWedgeEditBox);
			ThisData.Welds.aWasher = DFM.GetDataBase(aWasherEditBox);
			ThisData.Welds.aStiff = DFM.GetDataBase(aStiffEditBox);
			ThisData.Welds.aBearn = DFM.GetDataBase(aBearnEditBox);
			ThisData.Welds.aPlates = DFM.GetDataBase(aPlatesEditBox);
			ThisData.Welds.isPlatesWeld = PlatesWeldCheckBox.Checked;
		}

		/// <summary>
		/// The base type from the analysis host's joint there, from the data elsewhere.
		/// </summary>
		private bool IsPinned()
		{
			if (IsRobotContext)
				return ThisMainExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned;
			return ThisData.Global.columnBaseType == ColumnBaseType.PINNED;
		}

		/// <summary>
		/// As the CAD host factory decides: a stiffener type other than none, and for a pinned base
		/// no angles.
		/// </summary>
		private bool HasStiffeners()
		{
			if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
				return false;
			return !IsPinned() || ThisData.BaseStiffTypes.pinnCompl != BaseStiffTypesParams.PinnCompls.angles;
		}

		private static void EnableRow(Label label, REXIndexLabel indexLabel, REXEditBox editBox, bool enabled)
		{
			label.Enabled = enabled;
			indexLabel.Enabled = enabled;
			editBox.Enabled = enabled;
		}

		private void PlatesWeldCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (ThisExtension != null)
				SetEnabledWeldsCtrls();
		}

		private REXEditBox AddRow(string text, string index, int row, out Label label, out REXIndexLabel indexLabel)
		{
			int y = 22 + row * 27;
			label = new Label();
			label.AutoSize = true;
			label.Location = new Point(10, y + 3);
			label.Text = text;
			indexLabel = new REXIndexLabel();
			indexLabel.IndexCoeff = 0.9;
			indexLabel.LeftAlign = false;
			indexLabel.Location = new Point(150, y);
			indexLabel.Size = new Size(45, 20);
			indexLabel.Text = index;
			REXEditBox editBox = new REXEditBox();
			editBox.Location = new Point(200, y);
			editBox.Size = new Size(80, 20);
			editBox.Name = "a" + row + "EditBox";
			WeldsGroupBox.Controls.Add(label);
			WeldsGroupBox.Controls.Add(indexLabel);
			WeldsGroupBox.Controls.Add(editBox);
			return editBox;
		}

		private void InitializeComponent()
		{
			Label label;
			REXIndexLabel indexLabel;
			WeldsGroupBox = new GroupBox();
			pictureBox = new REXPictureBox();
			PlatesWeldCheckBox = new CheckBox();
			SuspendLayout();

			WeldsGroupBox.Location = new Point(3, 3);
			WeldsGroupBox.Size = new Size(295, 230);
			WeldsGroupBox.Text = "Welds";
			aPlateEditBox = AddRow("Foot plate", "a{p} =", 0, out label, out indexLabel);
			aWedgeEditBox = AddRow("Wedge", "a{w} =", 1, out aWedgeLabel, out aWedgeIndexLabel);
			aWasherEditBox = AddRow("Washer", "a{wa} =", 2, out label, out indexLabel);
			aStiffEditBox = AddRow("Stiffeners", "a{s} =", 3, out aStiffLabel, out aStiffIndexLabel);
			aBearnEditBox = AddRow("Bearing", "a{b} =", 4, out aBearnLabel, out aBearnIndexLabel);
			aPlatesEditBox = AddRow("Plates", "a{pp} =", 6, out aPlatesLabel, out aPlatesIndexLabel);

			PlatesWeldCheckBox.AutoSize = true;
			PlatesWeldCheckBox.Location = new Point(10, 22 + 5 * 27 + 3);
			PlatesWeldCheckBox.Text = "Weld between the plates";
			PlatesWeldCheckBox.CheckedChanged += new EventHandler(PlatesWeldCheckBox_CheckedChanged);
			WeldsGroupBox.Controls.Add(PlatesWeldCheckBox);

			pictureBox.BackColor = Color.White;
			pictureBox.BorderStyle = BorderStyle.FixedSingle;
			pictureBox.Location = new Point(305, 8);
			pictureBox.Size = new Size(225, 225);
			pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox.Image = ColumnBResources.BMP_Welds_with_stiffs;

			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(WeldsGroupBox);
			Controls.Add(pictureBox);
			Name = "UsrCtrlWelds";
			Size = new Size(535, 240);
			ResumeLayout(false);
		}
	}
}
