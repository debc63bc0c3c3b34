/*
 * Builds and runs the bearing page: two group boxes, one for the bearing bar and one for its
 * plate, each with a material list and length boxes, plus a fixed sketch. SetDialog_Common refills
 * both material lists from the global material list, selects the stored names and loads the seven
 * stored lengths into the edit boxes. SetData_Common writes the lengths back and copies a material
 * name only when its list has a selection. The constructor builds the controls before
 * InitializeControl, so the edit boxes exist when InitializeControl_Common registers them.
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
	/// Bearing page: the bearing (shear key) bar and its plate under the foot plate, their
	/// materials and the limit thickness of the bearing bar (Data.Bearing). The foot plate's
	/// material is handed on to both materials by the plates page (MaterialsSelect).
	/// </summary>
	internal class UsrCtrlBearing : UserControlBaseClass
	{
		private GroupBox BearingGroupBox;
		private GroupBox PlateGroupBox;
		private REXPictureBox pictureBox;
		private ComboBox materialComboBox;
		private ComboBox plateMaterialComboBox;
		private REXEditBox lbEditBox;
		private REXEditBox bbEditBox;
		private REXEditBox tbEditBox;
		private REXEditBox tlimEditBox;
		private REXEditBox lpEditBox;
		private REXEditBox bpEditBox;
		private REXEditBox tpEditBox;

		public UsrCtrlBearing(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			// Runs after InitializeComponent because the edit boxes it works on are created there.
			InitializeControl();
		}

		/// <summary>
		/// Selects the stored bearing and bearing plate materials in their lists; a name missing
		/// from a list leaves that list without a selection.
		/// </summary>
		public void MaterialsSelect()
		{
			materialComboBox.SelectedIndex = materialComboBox.Items.IndexOf(ThisData.Bearing.materialName ?? "");
			plateMaterialComboBox.SelectedIndex = plateMaterialComboBox.Items.IndexOf(ThisData.Bearing.Plate.materialName ?? "");
		}

		protected override void InitializeControl_Common()
		{
			EUnitType unit = EUnitType.UT_Length;
			// The same length unit and base minimum of 1e-12 are given to all seven boxes, bar and
			// plate alike.
			foreach (REXEditBox box in new[] { lbEditBox, bbEditBox, tbEditBox, tlimEditBox, lpEditBox, bpEditBox, tpEditBox })
			{
				DFM.AddUnitObject(box, unit, 1);
				DFM.SetBaseMinValue(box, true, 1e-12);
			}
		}

		protected override void SetLayout_Common()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		protected override void SetDialog_Common()
		{
			// Clearing first keeps repeated calls from stacking a second copy of the material
			// names.
			materialComboBox.Items.Clear();
			materialComboBox.Items.AddRange(ThisData.Global.availableMaterials);
			plateMaterialComboBox.Items.Clear();
			plateMaterialComboBox.Items.AddRange(ThisData.Global.availableMaterials);
			// Selection comes after both lists are filled, since IndexOf finds nothing in an empty
			// list.
			MaterialsSelect();

			DFM.SetDataBase(lbEditBox, ThisData.Bearing.length);
			DFM.SetDataBase(bbEditBox, ThisData.Bearing.width);
			DFM.SetDataBase(tbEditBox, ThisData.Bearing.thick);
			DFM.SetDataBase(tlimEditBox, ThisData.Bearing.limitBearingThick);
			DFM.SetDataBase(lpEditBox, ThisData.Bearing.Plate.length);
			DFM.SetDataBase(bpEditBox, ThisData.Bearing.Plate.width);
			DFM.SetDataBase(tpEditBox, ThisData.Bearing.Plate.thick);
		}

		protected override void SetData_Common()
		{
			ThisData.Bearing.length = DFM.GetDataBase(lbEditBox);
			ThisData.Bearing.width = DFM.GetDataBase(bbEditBox);
			ThisData.Bearing.thick = DFM.GetDataBase(tbEditBox);
			ThisData.Bearing.limitBearingThick = DFM.GetDataBase(tlimEditBox);
			ThisData.Bearing.Plate.length = DFM.GetDataBase(lpEditBox);
			ThisData.Bearing.Plate.width = DFM.GetDataBase(bpEditBox);
			ThisData.Bearing.Plate.thick = DFM.GetDataBase(tpEditBox);

			// With no selection the stored names stay.
			if (materialComboBox.SelectedItem != null)
				ThisData.Bearing.materialName = materialComboBox.SelectedItem.ToString();
			if (plateMaterialComboBox.SelectedItem != null)
				ThisData.Bearing.Plate.materialName = plateMaterialComboBox.SelectedItem.ToString();
		}

		/// <summary>
		/// Puts the label and the list at y 22, above the first edit row at y 49.
		/// </summary>
		private static ComboBox AddMaterial(GroupBox group)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(10, 25);
			label.Text = "Material";
			ComboBox combo = new ComboBox();
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.Location = new Point(150, 22);
			combo.Size = new Size(130, 21);
			group.Controls.Add(label);
			group.Controls.Add(combo);
			return combo;
		}

		private static REXEditBox AddRow(GroupBox group, string name, string text, string index, int row)
		{
			// Rows are 27 pixels apart from y 49: row 0 at 49, row 3 at 130, whose box ends at 150
			// inside the 160-high bearing group.
			int y = 49 + row * 27;
			Label label = new Label();
			label.AutoSize = true;
			// The label sits 3 pixels lower so its text lines up with the edit box.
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
			group.Controls.Add(label);
			group.Controls.Add(indexLabel);
			group.Controls.Add(editBox);
			return editBox;
		}

		/// <summary>
		/// The plate group starts at y 168, just below the bearing group, which spans y 3 to 163.
		/// </summary>
		private void InitializeComponent()
		{
			BearingGroupBox = new GroupBox();
			PlateGroupBox = new GroupBox();
			pictureBox = new REXPictureBox();
			SuspendLayout();

			BearingGroupBox.Location = new Point(3, 3);
			BearingGroupBox.Size = new Size(295, 160);
			BearingGroupBox.Text = "Bearing";
			materialComboBox = AddMaterial(BearingGroupBox);
			lbEditBox = AddRow(BearingGroupBox, "lbEditBox", "Length", "l{b} =", 0);
			bbEditBox = AddRow(BearingGroupBox, "bbEditBox", "Width", "b{b} =", 1);
			tbEditBox = AddRow(BearingGroupBox, "tbEditBox", "Thickness", "t{b} =", 2);
			tlimEditBox = AddRow(BearingGroupBox, "tlimEditBox", "Limit thickness", "t{lim} =", 3);

			PlateGroupBox.Location = new Point(3, 168);
			PlateGroupBox.Size = new Size(295, 133);
			PlateGroupBox.Text = "Bearing plate";
			plateMaterialComboBox = AddMaterial(PlateGroupBox);
			lpEditBox = AddRow(PlateGroupBox, "lpEditBox", "Length", "l{bp} =", 0);
			bpEditBox = AddRow(PlateGroupBox, "bpEditBox", "Width", "b{bp} =", 1);
			tpEditBox = AddRow(PlateGroupBox, "tpEditBox", "Thickness", "t{bp} =", 2);

			pictureBox.BackColor = Color.White;
			pictureBox.BorderStyle = BorderStyle.FixedSingle;
			pictureBox.Location = new Point(305, 8);
			pictureBox.Size = new Size(225, 225);
			pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox.Image = ColumnBResources.BMP_Bearing;

			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(BearingGroupBox);
			Controls.Add(PlateGroupBox);
			Controls.Add(pictureBox);
			Name = "UsrCtrlBearing";
			Size = new Size(535, 305);
			ResumeLayout(false);
		}
	}
}
