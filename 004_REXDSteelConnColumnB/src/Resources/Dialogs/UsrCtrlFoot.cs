/*
 * Builds and runs the foot page: one group box with a concrete list and four length boxes, plus a
 * sketch beside it. SetDialog_Common fills the list from the global concrete list, selects the
 * stored concrete, loads length, width, height and tg, and picks the sketch from the stored tg.
 * SetData_Common writes the four values back and keeps the stored concrete when nothing is
 * selected. Only SetDialog_Common switches the sketch, so editing tg leaves the picture as it is
 * until the dialog is filled again.
 */
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Forms;
using ColumnBResources = REX.DSteelConnColumnB.Properties.Resources;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
	/// <summary>
	/// Foot page: the foundation block under the base, its concrete and its length, width,
	/// height and grout thickness tg (Data.Foot). The sketch shows the grout layer when the stored
	/// tg is above zero.
	/// </summary>
	internal class UsrCtrlFoot : UserControlBaseClass
	{
		private GroupBox FootGroupBox;
		private REXPictureBox pictureBox;
		private ComboBox materialComboBox;
		private REXEditBox LEditBox;
		private REXEditBox BEditBox;
		private REXEditBox HEditBox;
		private REXEditBox tgEditBox;

		public UsrCtrlFoot(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			InitializeControl();
		}

		protected override void InitializeControl_Common()
		{
			EUnitType unit = EUnitType.UT_Length;
			DFM.AddUnitObject(LEditBox, unit, 1);
			DFM.AddUnitObject(BEditBox, unit, 1);
			DFM.AddUnitObject(HEditBox, unit, 1);
			DFM.AddUnitObject(tgEditBox, unit, 1);

			DFM.SetBaseMinValue(LEditBox, true, 1e-12);
			DFM.SetBaseMinValue(BEditBox, true, 1e-12);
			DFM.SetBaseMinValue(HEditBox, true, 1e-12);
			// tg gets a base minimum of 0.0, where the other sizes get 1e-12, so a zero grout
			// thickness is allowed.
			DFM.SetBaseMinValue(tgEditBox, true, 0.0);
		}

		protected override void SetLayout_Common()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		protected override void SetDialog_Common()
		{
			// Clearing first keeps repeated calls from stacking a second copy of the concrete
			// names.
			materialComboBox.Items.Clear();
			materialComboBox.Items.AddRange(ThisData.Global.availableConcrets);
			// A concrete missing from the list leaves the list without a selection.
			materialComboBox.SelectedIndex = materialComboBox.Items.IndexOf(ThisData.Foot.materialName ?? "");

			DFM.SetDataBase(LEditBox, ThisData.Foot.length);
			DFM.SetDataBase(BEditBox, ThisData.Foot.width);
			DFM.SetDataBase(HEditBox, ThisData.Foot.height);
			DFM.SetDataBase(tgEditBox, ThisData.Foot.tg);

			// Uses the stored tg, not the edit box, so the sketch follows the data as loaded.
			SetProperPicture(ThisData.Foot.tg);
		}

		protected override void SetData_Common()
		{
			ThisData.Foot.length = DFM.GetDataBase(LEditBox);
			ThisData.Foot.width = DFM.GetDataBase(BEditBox);
			ThisData.Foot.height = DFM.GetDataBase(HEditBox);
			ThisData.Foot.tg = DFM.GetDataBase(tgEditBox);

			// With no selection the stored name stays.
			if (materialComboBox.SelectedItem != null)
				ThisData.Foot.materialName = materialComboBox.SelectedItem.ToString();
		}

		private void SetProperPicture(double tg)
		{
			// A tg of exactly 0.0 or below gives the sketch without grout.
			pictureBox.Image = tg > 0.0 ? ColumnBResources.BMP_Foot_tg : ColumnBResources.BMP_Foot;
		}

		/// <summary>
		/// Adds to FootGroupBox, so it must only be called after that box is created, as
		/// InitializeComponent does.
		/// </summary>
		private REXEditBox AddRow(string name, string text, string index, int row)
		{
			// Row 3 lands at y 130, ending at 150 inside the 165-high group.
			int y = 49 + row * 27;
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(10, y + 3);
			label.Text = text;
			REXIndexLabel indexLabel = new REXIndexLabel();
			indexLabel.IndexCoeff = 0.9;
			indexLabel.LeftAlign = false;
			indexLabel.Location = new Point(150, y);
			indexLabel.Size = new Size(45, 20);
			indexLabel.Text = index;
			REXEditBox editBox = new REXEditBox();
			editBox.Location = new Point(200, y);
			editBox.Size = new Size(80, 20);
			editBox.Name = name;
			FootGroupBox.Controls.Add(label);
			FootGroupBox.Controls.Add(indexLabel);
			FootGroupBox.Controls.Add(editBox);
			return editBox;
		}

		private void InitializeComponent()
		{
			FootGroupBox = new GroupBox();
			pictureBox = new REXPictureBox();
			materialComboBox = new ComboBox();
			Label materialLabel = new Label();
			SuspendLayout();

			FootGroupBox.Location = new Point(3, 3);
			FootGroupBox.Size = new Size(295, 165);
			FootGroupBox.Text = "Foot";

			materialLabel.AutoSize = true;
			materialLabel.Location = new Point(10, 25);
			materialLabel.Text = "Concrete";
			materialComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			materialComboBox.Location = new Point(150, 22);
			materialComboBox.Size = new Size(130, 21);
			FootGroupBox.Controls.Add(materialLabel);
			FootGroupBox.Controls.Add(materialComboBox);

			LEditBox = AddRow("LEditBox", "Length", "L =", 0);
			BEditBox = AddRow("BEditBox", "Width", "B =", 1);
			HEditBox = AddRow("HEditBox", "Height", "H =", 2);
			tgEditBox = AddRow("tgEditBox", "Grout thickness", "t{g} =", 3);

			pictureBox.BackColor = Color.White;
			pictureBox.BorderStyle = BorderStyle.FixedSingle;
			pictureBox.Location = new Point(305, 8);
			pictureBox.Size = new Size(225, 225);
			pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox.Image = ColumnBResources.BMP_Foot;

			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(FootGroupBox);
			Controls.Add(pictureBox);
			Name = "UsrCtrlFoot";
			Size = new Size(535, 240);
			ResumeLayout(false);
		}
	}
}
