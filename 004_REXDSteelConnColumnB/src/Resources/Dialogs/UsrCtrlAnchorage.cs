/*
 * Edits the anchorage of a steel column base: bolt counts and spacings, anchor type and lengths,
 * anchor plate and washer sizes and materials, bolt class or material, bolt diameter and hole
 * diameter, next to a picture of the chosen layout. The base class drives a cycle in which
 * SetDialog_* copies ThisData into the controls, SetData_* copies control values back, and Query_*
 * answers the single "Query Proper Controls" query by enabling, clearing or hiding controls. Each
 * step has a code-independent variant and a Robot variant, and the Robot variants also branch on
 * numeric Global.code values and take the fixed/pinned choice from RobotFactory.JointType. Combo,
 * checkbox and leave handlers write into ThisData at once, then redraw the picture and rerun the
 * control query, so ThisData and the controls form shared state that the handlers keep in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using static REX.DSteelConnColumnB.Data;
using REX.DSteelConnColumnB.Properties;
using REX.DSteelConnColumnB.Resources.Strings;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
	using Resources = REX.DSteelConnColumnB.Properties.Resources;

	/// <summary>
	/// Dialog page for anchor bolts; it works on the data object and unit manager inherited as
	/// ThisData and DFM, and shows only controls that fit the current base type, anchor type and
	/// code value.
	/// </summary>
	internal class UsrCtrlAnchorage : UserControlBaseClass
	{
		/// <summary>
		/// Builds the designer controls before base initialization and before the two image combo
		/// boxes are rescaled, because both steps reach controls that only exist after
		/// InitializeComponent.
		/// </summary>
		public UsrCtrlAnchorage(REXExtension Ext) : base(Ext)
		{
			this.InitializeComponent();
			base.InitializeControl();
			this.arrangeComboBoxImage.AdjustToCurrentResolution();
			this.TypeComboBoxImage.AdjustToCurrentResolution();
		}

		/// <summary>
		/// Registers every numeric edit box with the unit manager so values are converted between
		/// base and display units: the two bolt counts as unitless, all others as lengths. It also
		/// sets the lowest bolt count allowed for the current base type.
		/// </summary>
		protected override void InitializeControl_Common()
		{
			Autodesk.REX.Framework.EUnitType unit = Autodesk.REX.Framework.EUnitType.UT_Length;
			base.DFM.AddUnitObject(this.nVEditBox, Autodesk.REX.Framework.EUnitType.UT_Unitless, 1);
			base.DFM.AddUnitObject(this.nHEditBox, Autodesk.REX.Framework.EUnitType.UT_Unitless, 1);
			base.DFM.AddUnitObject(this.eVEditBox, unit, 1);
			base.DFM.AddUnitObject(this.eHEditBox, unit, 1);
			base.DFM.AddUnitObject(this.mEditBox, unit, 1);
			base.DFM.AddUnitObject(this.L1EditBox, unit, 1);
			base.DFM.AddUnitObject(this.L2EditBox, unit, 1);
			base.DFM.AddUnitObject(this.L3EditBox, unit, 1);
			base.DFM.AddUnitObject(this.L4EditBox, unit, 1);
			base.DFM.AddUnitObject(this.lpEditBox, unit, 1);
			base.DFM.AddUnitObject(this.bpEditBox, unit, 1);
			base.DFM.AddUnitObject(this.tpEditBox, unit, 1);
			base.DFM.AddUnitObject(this.lppEditBox, unit, 1);
			base.DFM.AddUnitObject(this.bppEditBox, unit, 1);
			base.DFM.AddUnitObject(this.tppEditBox, unit, 1);
			base.DFM.AddUnitObject(this.d0EditBox, unit, 1);
			// Keeps the label text that came from the designer resources, because the set-dialog
			// methods overwrite it with the class caption and the Robot variant restores this text
			// when the code value is 508.
			this.m_MaterText = this.ClassMaterLabel.Text;
			// A fixed base gets a minimum just under 2 bolts per direction and a pinned base one
			// just under 1, so the whole counts 2 and 1 stay on the allowed side of each bound.
			if (base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
			{
				base.DFM.SetBaseMinValue(this.nHEditBox, true, 1.999999999999);
				base.DFM.SetBaseMinValue(this.nVEditBox, true, 1.999999999999);
				return;
			}
			base.DFM.SetBaseMinValue(this.nHEditBox, true, 0.999999999999);
			base.DFM.SetBaseMinValue(this.nVEditBox, true, 0.999999999999);
		}

		/// <summary>
		/// Refreshes the unit captions, then gives the arrangement picture a fixed 80 by 73 size
		/// and places it exactly over the arrangement combo box, so the two share one spot on the
		/// page.
		/// </summary>
		protected override void SetLayout_Common()
		{
			REXTools.UpdateUnitName(base.ThisExtension, this);
			this.arrangePictureBox.Size = new Size(80, 73);
			this.arrangePictureBox.Location = this.arrangeComboBoxImage.Location;
		}

		/// <summary>
		/// Fills the page from ThisData when no Robot context is used: rebuilds the two image
		/// combos, loads counts, spacings, lengths, plate and washer sizes, then fills the three
		/// lists and the diameter list, lays out the spacing rows for a fixed or pinned base, and
		/// finally picks the picture and reruns the control query.
		/// </summary>
		protected override void SetDialog_CodeIndependent()
		{
			// One index variable is reused for the four list selections below; each try block
			// overwrites it before its finally applies it.
			int selectedIndex = 0;
			this.AnchorageTypeComboInitialize();
			this.AnchorTypeComboInitialize();
			this.ClassMaterLabel.Text = Texts.ANCHORAGE_Class;
			// Counts are stored as integers but the unit manager works in doubles, so rows and
			// columns are cast up here and truncated back in SetData.
			base.DFM.SetDataBase(this.nVEditBox, (double)base.ThisData.Anchors.Bolts.rows);
			base.DFM.SetDataBase(this.nHEditBox, (double)base.ThisData.Anchors.Bolts.cols);
			// A fixed base allows a different spacing between each pair of bolt rows, so the two
			// spacing boxes switch to list mode there and hold whole vectors instead of one value.
			bool fixedBase = base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED;
			if (fixedBase)
			{
				// The list separator comes from the current culture (a comma under en-US), so a
				// typed list of spacings follows the user's regional settings.
				string complexSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
				this.eVEditBox.Complex = true;
				this.eVEditBox.ComplexSeparator = complexSeparator;
				this.eHEditBox.Complex = true;
				this.eHEditBox.ComplexSeparator = complexSeparator;
				this.eVEditBox.ComplexSpaceSeparator = true;
				this.eHEditBox.ComplexSpaceSeparator = true;
				this.eVEditBox.ComplexUnitOnEnd = true;
				this.eHEditBox.ComplexUnitOnEnd = true;
				// In list mode the boxes show vecSpacingV and vecSpacingH; the single spacing
				// fields are not shown in this branch.
				base.DFM.SetComplexDataBase(this.eVEditBox, base.ThisData.Anchors.Bolts.vecSpacingV);
				base.DFM.SetComplexDataBase(this.eHEditBox, base.ThisData.Anchors.Bolts.vecSpacingH);
			}
			else
			{
				// For a pinned base the spacing boxes go back to single-value mode, and mEditBox
				// is filled from the same horizontal spacing as eHEditBox.
				this.eVEditBox.Complex = false;
				this.eVEditBox.ComplexSpaceSeparator = false;
				this.eHEditBox.Complex = false;
				this.eHEditBox.ComplexSpaceSeparator = false;
				this.eVEditBox.ComplexUnitOnEnd = false;
				this.eHEditBox.ComplexUnitOnEnd = false;
				base.DFM.SetDataBase(this.eVEditBox, base.ThisData.Anchors.Bolts.spacingV);
				base.DFM.SetDataBase(this.eHEditBox, base.ThisData.Anchors.Bolts.spacingH);
				base.DFM.SetDataBase(this.mEditBox, base.ThisData.Anchors.Bolts.spacingH);
			}
			// Setting Checked raises CheckedChanged when the value changes, and that handler
			// rebuilds the spacing vector from the text of eHEditBox or eVEditBox, so the spacing
			// boxes must already be loaded above.
			this.horEqualSpacCheckBox.Checked = base.ThisData.Anchors.Bolts.equalHorSpacing;
			this.vertEqualSpacCheckBox.Checked = base.ThisData.Anchors.Bolts.equalVertSpacing;
			// The equal-spacing checkboxes only matter for spacing lists, so they are visible for
			// a fixed base only.
			this.horEqualSpacCheckBox.Visible = fixedBase;
			this.vertEqualSpacCheckBox.Visible = fixedBase;
			base.DFM.SetDataBase(this.L1EditBox, base.ThisData.Anchors.Tigle.L1);
			base.DFM.SetDataBase(this.L2EditBox, base.ThisData.Anchors.Tigle.L2);
			base.DFM.SetDataBase(this.L3EditBox, base.ThisData.Anchors.Tigle.L3);
			base.DFM.SetDataBase(this.L4EditBox, base.ThisData.Anchors.Tigle.L4);
			// The hole diameter is loaded here, but selecting a diameter further down raises
			// DiameterComboBox_SelectedIndexChanged, which can replace this value with the
			// tabulated bolt dimension plus a margin.
			base.DFM.SetDataBase(this.d0EditBox, base.ThisData.Plates.Down.diameter_d0);
			base.DFM.SetDataBase(this.lpEditBox, base.ThisData.Anchors.AnchorPlate.length);
			base.DFM.SetDataBase(this.bpEditBox, base.ThisData.Anchors.AnchorPlate.width);
			base.DFM.SetDataBase(this.tpEditBox, base.ThisData.Anchors.AnchorPlate.thick);
			// The anchor plate material list is refilled from the global material names, and the
			// stored name is looked up in it.
			this.comboBox1.Items.Clear();
			this.comboBox1.Items.AddRange(base.ThisData.Global.availableMaterials);
			try
			{
				// Lookup rule: the stored name's position when found, else the first entry, else
				// -1 (no selection) when the list is empty. Example: materials {"A","B"} with
				// stored "B" gives 1, stored "X" gives 0, an empty list gives -1.
				selectedIndex = this.comboBox1.Items.IndexOf(base.ThisData.Anchors.AnchorPlate.materialName);
				if (selectedIndex < 0)
				{
					selectedIndex = ((base.ThisData.Global.availableMaterials.Length > 0) ? 0 : -1);
				}
			}
			catch (ArgumentNullException)
			{
				int fallbackIndex = (base.ThisData.Global.availableMaterials.Length > 0) ? 0 : -1;
				selectedIndex = fallbackIndex;
			}
			finally
			{
				this.comboBox1.SelectedIndex = selectedIndex;
			}
			// Washer size and material follow the same pattern as the anchor plate, with the same
			// fallback from the global material list.
			base.DFM.SetDataBase(this.lppEditBox, base.ThisData.Anchors.Washer.length);
			base.DFM.SetDataBase(this.bppEditBox, base.ThisData.Anchors.Washer.width);
			base.DFM.SetDataBase(this.tppEditBox, base.ThisData.Anchors.Washer.thick);
			this.comboBox2.Items.Clear();
			this.comboBox2.Items.AddRange(base.ThisData.Global.availableMaterials);
			try
			{
				selectedIndex = this.comboBox2.Items.IndexOf(base.ThisData.Anchors.Washer.materialName);
				if (selectedIndex < 0)
				{
					selectedIndex = ((base.ThisData.Global.availableMaterials.Length > 0) ? 0 : -1);
				}
			}
			catch (ArgumentNullException)
			{
				selectedIndex = ((base.ThisData.Global.availableMaterials.Length > 0) ? 0 : -1);
			}
			finally
			{
				this.comboBox2.SelectedIndex = selectedIndex;
			}
			// The bolt class list comes from the global class names; when the stored class name is
			// missing, the first class is selected.
			this.ClassMaterComboBox.Items.Clear();
			this.ClassMaterComboBox.Items.AddRange(base.ThisData.Global.availableAnchorBoltsClasses);
			try
			{
				selectedIndex = this.ClassMaterComboBox.Items.IndexOf(base.ThisData.Anchors.Bolts.className);
				if (selectedIndex < 0)
				{
					selectedIndex = ((base.ThisData.Global.availableAnchorBoltsClasses.Length > 0) ? 0 : -1);
				}
			}
			catch (ArgumentNullException)
			{
				selectedIndex = ((base.ThisData.Global.availableAnchorBoltsClasses.Length > 0) ? 0 : -1);
			}
			finally
			{
				this.ClassMaterComboBox.SelectedIndex = selectedIndex;
			}
			// The diameter list is the last one filled; when its index changes,
			// DiameterComboBox_SelectedIndexChanged rewrites the hole diameter from
			// availableDimensionsBolts at the same index.
			this.DiameterComboBox.Items.Clear();
			this.DiameterComboBox.Items.AddRange(base.ThisData.Global.availableAnchorBoltDiameters);
			try
			{
				selectedIndex = this.DiameterComboBox.Items.IndexOf(base.ThisData.Anchors.Bolts.diameterName);
				if (selectedIndex < 0)
				{
					selectedIndex = ((base.ThisData.Global.availableAnchorBoltDiameters.Length > 0) ? 0 : -1);
				}
			}
			catch (ArgumentNullException)
			{
				selectedIndex = ((base.ThisData.Global.availableAnchorBoltDiameters.Length > 0) ? 0 : -1);
			}
			finally
			{
				this.DiameterComboBox.SelectedIndex = selectedIndex;
			}
			// Fixed layout: the spacing labels switch to list form and take the wider size of
			// eHIndexLabelHelp, and each column of controls is moved to the X of a position marker
			// while keeping its own Y.
			if (fixedBase)
			{
				this.eHIndexLabel.Text = "e{H1};e{H2};...=";
				this.eHIndexLabel.Size = this.eHIndexLabelHelp.Size;
				this.eVIndexLabel.Text = "e{V1};e{V2};...=";
				this.eVIndexLabel.Size = this.eHIndexLabelHelp.Size;
				// Point is a value type, so loc can be reused: each assignment copies its current
				// X and Y into the control, and only Y changes between controls of the same
				// column.
				Point loc = new Point(this.LineTittlePosFixed.Location.X, this.nVlabel.Location.Y);
				this.nVlabel.Location = loc;
				loc.Y = this.nHLabel.Location.Y;
				this.nHLabel.Location = loc;
				loc.Y = this.eHLabel.Location.Y;
				this.eHLabel.Location = loc;
				loc.Y = this.eVLabel.Location.Y;
				this.eVLabel.Location = loc;
				loc.Y = this.mLabel.Location.Y;
				this.mLabel.Location = loc;
				// Index labels for the counts and m line up on the LineValPosFixed marker; the
				// spacing index labels get their own column at LineSpacePosFixed because their
				// text is longer.
				loc.X = this.LineValPosFixed.Location.X;
				loc.Y = this.nVIndexLabel.Location.Y;
				this.nVIndexLabel.Location = loc;
				loc.Y = this.nHIndexLabel.Location.Y;
				this.nHIndexLabel.Location = loc;
				loc.Y = this.mIndexLabel.Location.Y;
				this.mIndexLabel.Location = loc;
				loc.X = this.LineSpacePosFixed.Location.X;
				loc.Y = this.eHIndexLabel.Location.Y;
				this.eHIndexLabel.Location = loc;
				loc.Y = this.eVIndexLabel.Location.Y;
				this.eVIndexLabel.Location = loc;
				// Edit boxes line up on LineEditPosFixed; the two spacing boxes are widened to the
				// marker rectangle's width so a list of values fits, keeping the height of
				// nVEditBox.
				loc.X = this.LineEditPosFixed.Location.X;
				loc.Y = this.nVEditBox.Location.Y;
				this.nVEditBox.Location = loc;
				loc.Y = this.nHEditBox.Location.Y;
				this.nHEditBox.Location = loc;
				loc.Y = this.eHEditBox.Location.Y;
				this.eHEditBox.Location = loc;
				Size size = new Size(this.rectSpaceEditSizeFixed.Size.Width, this.nVEditBox.Height);
				this.eHEditBox.Size = size;
				loc.Y = this.eVEditBox.Location.Y;
				this.eVEditBox.Location = loc;
				this.eVEditBox.Size = size;
				loc.Y = this.mEditBox.Location.Y;
				this.mEditBox.Location = loc;
			}
			else
			{
				// Pinned layout: single-value labels sized like the count labels, one value column
				// at LineValPosPinned for all index labels, and spacing boxes shrunk back to the
				// size of the count boxes.
				this.eHIndexLabel.Text = "e{H} =";
				this.eHIndexLabel.Size = this.nHIndexLabel.Size;
				this.eVIndexLabel.Text = "e{V} =";
				this.eVIndexLabel.Size = this.nVIndexLabel.Size;
				Point loc2 = new Point(this.LineTittlePosPinned.Location.X, this.nVlabel.Location.Y);
				this.nVlabel.Location = loc2;
				loc2.Y = this.nHLabel.Location.Y;
				this.nHLabel.Location = loc2;
				loc2.Y = this.eHLabel.Location.Y;
				this.eHLabel.Location = loc2;
				loc2.Y = this.eVLabel.Location.Y;
				this.eVLabel.Location = loc2;
				loc2.Y = this.mLabel.Location.Y;
				this.mLabel.Location = loc2;
				loc2.X = this.LineValPosPinned.Location.X;
				loc2.Y = this.nVIndexLabel.Location.Y;
				this.nVIndexLabel.Location = loc2;
				loc2.Y = this.nHIndexLabel.Location.Y;
				this.nHIndexLabel.Location = loc2;
				loc2.Y = this.eHIndexLabel.Location.Y;
				this.eHIndexLabel.Location = loc2;
				loc2.Y = this.eVIndexLabel.Location.Y;
				this.eVIndexLabel.Location = loc2;
				loc2.Y = this.mIndexLabel.Location.Y;
				this.mIndexLabel.Location = loc2;
				this.eHEditBox.Size = this.nHEditBox.Size;
				this.eVEditBox.Size = this.nVEditBox.Size;
				// Edit boxes line up on LineEditPosPinned, each keeping its Y.
				loc2.X = this.LineEditPosPinned.Location.X;
				loc2.Y = this.nVEditBox.Location.Y;
				this.nVEditBox.Location = loc2;
				loc2.Y = this.nHEditBox.Location.Y;
				this.nHEditBox.Location = loc2;
				loc2.Y = this.eHEditBox.Location.Y;
				this.eHEditBox.Location = loc2;
				loc2.Y = this.eVEditBox.Location.Y;
				this.eVEditBox.Location = loc2;
				loc2.Y = this.mEditBox.Location.Y;
				this.mEditBox.Location = loc2;
			}
			// The picture is chosen before the control query so that both reflect the data just
			// loaded; base.Query is answered by the Query_* overrides further down.
			this.SetProperPicture();
			base.Query("Query Proper Controls", Array.Empty<object>());
		}

		/// <summary>
		/// Robot variant of filling the page: it can adjust or reload bolt data through the Robot
		/// factory first, switches the class list to materials for code 508, always appends the
		/// stored diameter when it is not listed, places the shear-plane group box and sets the
		/// shear-portion radio buttons.
		/// </summary>
		protected override void SetDialog_Robot()
		{
			// With a fixed Robot joint and code value 514, the column count is forced to 2 before
			// it is shown, so the dialog never starts from another value in that case.
			if (RobotColumnBFactory.ColumnBTypes.Fixed == base.ThisMainExtension.RobotFactory.JointType && (int)base.ThisData.Global.code == 514)
			{
				base.ThisData.Anchors.Bolts.cols = 2;
			}
			// For every code except 508 the anchor bolt data are loaded with argument 0; for 508
			// they are loaded later by TypeComboBoxImage_SelectedIndexChanged with the selected
			// type index plus one.
			if ((int)base.ThisData.Global.code != 508)
			{
				base.ThisMainExtension.RobotFactory.LoadAnchorBolts(0);
			}
			this.AnchorageTypeComboInitialize();
			this.AnchorTypeComboInitialize();
			// For code 508 the combo lists materials, so the label gets back the designer text
			// saved in m_MaterText; otherwise it shows the class caption.
			if ((int)base.ThisData.Global.code == 508)
			{
				this.ClassMaterLabel.Text = this.m_MaterText;
			}
			else
			{
				this.ClassMaterLabel.Text = Texts.ANCHORAGE_Class;
			}
			base.DFM.SetDataBase(this.nVEditBox, (double)base.ThisData.Anchors.Bolts.rows);
			base.DFM.SetDataBase(this.nHEditBox, (double)base.ThisData.Anchors.Bolts.cols);
			// Here the fixed/pinned choice comes from the Robot factory's joint type, whereas
			// ShowProperControls_Robot reads Global.columnBaseType.
			bool fixedBase = RobotColumnBFactory.ColumnBTypes.Fixed == base.ThisMainExtension.RobotFactory.JointType;
			if (fixedBase)
			{
				string complexSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
				this.eVEditBox.Complex = true;
				this.eVEditBox.ComplexSeparator = complexSeparator;
				this.eHEditBox.Complex = true;
				this.eHEditBox.ComplexSeparator = complexSeparator;
				this.eVEditBox.ComplexSpaceSeparator = true;
				this.eHEditBox.ComplexSpaceSeparator = true;
				this.eVEditBox.ComplexUnitOnEnd = true;
				this.eHEditBox.ComplexUnitOnEnd = true;
				base.DFM.SetComplexDataBase(this.eVEditBox, base.ThisData.Anchors.Bolts.vecSpacingV);
				base.DFM.SetComplexDataBase(this.eHEditBox, base.ThisData.Anchors.Bolts.vecSpacingH);
			}
			else
			{
				this.eVEditBox.Complex = false;
				this.eVEditBox.ComplexSpaceSeparator = false;
				this.eHEditBox.Complex = false;
				this.eHEditBox.ComplexSpaceSeparator = false;
				this.eVEditBox.ComplexUnitOnEnd = false;
				this.eHEditBox.ComplexUnitOnEnd = false;
				base.DFM.SetDataBase(this.eVEditBox, base.ThisData.Anchors.Bolts.spacingV);
				base.DFM.SetDataBase(this.eHEditBox, base.ThisData.Anchors.Bolts.spacingH);
				base.DFM.SetDataBase(this.mEditBox, base.ThisData.Anchors.Bolts.spacingH);
			}
			base.DFM.SetDataBase(this.L1EditBox, base.ThisData.Anchors.Tigle.L1);
			base.DFM.SetDataBase(this.L2EditBox, base.ThisData.Anchors.Tigle.L2);
			base.DFM.SetDataBase(this.L3EditBox, base.ThisData.Anchors.Tigle.L3);
			base.DFM.SetDataBase(this.L4EditBox, base.ThisData.Anchors.Tigle.L4);
			base.DFM.SetDataBase(this.d0EditBox, base.ThisData.Plates.Down.diameter_d0);
			base.DFM.SetDataBase(this.lpEditBox, base.ThisData.Anchors.AnchorPlate.length);
			base.DFM.SetDataBase(this.bpEditBox, base.ThisData.Anchors.AnchorPlate.width);
			base.DFM.SetDataBase(this.tpEditBox, base.ThisData.Anchors.AnchorPlate.thick);
			this.comboBox1.Items.Clear();
			this.comboBox1.Items.AddRange(base.ThisData.Global.availableMaterials);
			// Index 0 is selected first so the list has a selection before the stored name is
			// looked up; an empty stored name keeps that first entry.
			this.comboBox1.SelectedIndex = 0;
			if (base.ThisData.Anchors.AnchorPlate.materialName.Length > 0)
			{
				this.comboBox1.SelectedItem = base.ThisData.Anchors.AnchorPlate.materialName;
			}
			base.DFM.SetDataBase(this.lppEditBox, base.ThisData.Anchors.Washer.length);
			base.DFM.SetDataBase(this.bppEditBox, base.ThisData.Anchors.Washer.width);
			base.DFM.SetDataBase(this.tppEditBox, base.ThisData.Anchors.Washer.thick);
			this.comboBox2.Items.Clear();
			this.comboBox2.Items.AddRange(base.ThisData.Global.availableMaterials);
			this.comboBox2.SelectedIndex = 0;
			if (base.ThisData.Anchors.Washer.materialName.Length > 0)
			{
				this.comboBox2.SelectedItem = base.ThisData.Anchors.Washer.materialName;
			}
			this.ClassMaterComboBox.Items.Clear();
			// For code 508 this combo offers materials and is matched against Bolts.materialName;
			// for other codes it offers bolt classes matched against Bolts.className.
			if ((int)base.ThisData.Global.code == 508)
			{
				this.ClassMaterComboBox.Items.AddRange(base.ThisData.Global.availableMaterials);
				this.ClassMaterComboBox.SelectedIndex = 0;
				if (base.ThisData.Anchors.Bolts.materialName.Length > 0)
				{
					this.ClassMaterComboBox.SelectedItem = base.ThisData.Anchors.Bolts.materialName;
				}
			}
			else
			{
				this.ClassMaterComboBox.Items.AddRange(base.ThisData.Global.availableAnchorBoltsClasses);
				this.ClassMaterComboBox.SelectedIndex = 0;
				if (base.ThisData.Anchors.Bolts.className.Length > 0)
				{
					this.ClassMaterComboBox.SelectedItem = base.ThisData.Anchors.Bolts.className;
				}
			}
			// When the global diameter list is empty, the stored diameter name becomes the only
			// entry, so the combo never opens empty.
			this.DiameterComboBox.Items.Clear();
			if (base.ThisData.Global.availableAnchorBoltDiameters.Length > 0)
			{
				this.DiameterComboBox.Items.AddRange(base.ThisData.Global.availableAnchorBoltDiameters);
			}
			else
			{
				this.DiameterComboBox.Items.Add(base.ThisData.Anchors.Bolts.diameterName);
			}
			this.DiameterComboBox.SelectedItem = base.ThisData.Anchors.Bolts.diameterName;
			// If the stored name is not in the list it is appended and selected, so the stored
			// diameter is always shown. Example: list {d1, d2} with stored d3 becomes {d1, d2, d3}
			// with d3 selected.
			if (this.DiameterComboBox.SelectedIndex < 0)
			{
				this.DiameterComboBox.Items.Add(base.ThisData.Anchors.Bolts.diameterName);
				this.DiameterComboBox.SelectedItem = base.ThisData.Anchors.Bolts.diameterName;
			}
			// Visibility is set before Checked; setting Checked can raise CheckedChanged, which
			// for a fixed base rebuilds the spacing vector from the box text loaded above.
			this.horEqualSpacCheckBox.Visible = fixedBase;
			this.vertEqualSpacCheckBox.Visible = fixedBase;
			this.horEqualSpacCheckBox.Checked = base.ThisData.Anchors.Bolts.equalHorSpacing;
			this.vertEqualSpacCheckBox.Checked = base.ThisData.Anchors.Bolts.equalVertSpacing;
			if (fixedBase)
			{
				this.eHIndexLabel.Text = "e{H1};e{H2};...=";
				this.eHIndexLabel.Size = this.eHIndexLabelHelp.Size;
				this.eVIndexLabel.Text = "e{V1};e{V2};...=";
				this.eVIndexLabel.Size = this.eHIndexLabelHelp.Size;
				Point loc = new Point(this.LineTittlePosFixed.Location.X, this.nVlabel.Location.Y);
				this.nVlabel.Location = loc;
				loc.Y = this.nHLabel.Location.Y;
				this.nHLabel.Location = loc;
				loc.Y = this.eHLabel.Location.Y;
				this.eHLabel.Location = loc;
				loc.Y = this.eVLabel.Location.Y;
				this.eVLabel.Location = loc;
				loc.Y = this.mLabel.Location.Y;
				this.mLabel.Location = loc;
				loc.X = this.LineValPosFixed.Location.X;
				loc.Y = this.nVIndexLabel.Location.Y;
				this.nVIndexLabel.Location = loc;
				loc.Y = this.nHIndexLabel.Location.Y;
				this.nHIndexLabel.Location = loc;
				loc.Y = this.mIndexLabel.Location.Y;
				this.mIndexLabel.Location = loc;
				loc.X = this.LineSpacePosFixed.Location.X;
				loc.Y = this.eHIndexLabel.Location.Y;
				this.eHIndexLabel.Location = loc;
				loc.Y = this.eVIndexLabel.Location.Y;
				this.eVIndexLabel.Location = loc;
				loc.X = this.LineEditPosFixed.Location.X;
				loc.Y = this.nVEditBox.Location.Y;
				this.nVEditBox.Location = loc;
				loc.Y = this.nHEditBox.Location.Y;
				this.nHEditBox.Location = loc;
				loc.Y = this.eHEditBox.Location.Y;
				this.eHEditBox.Location = loc;
				Size size = new Size(this.rectSpaceEditSizeFixed.Size.Width, this.nVEditBox.Height);
				this.eHEditBox.Size = size;
				loc.Y = this.eVEditBox.Location.Y;
				this.eVEditBox.Location = loc;
				this.eVEditBox.Size = size;
				loc.Y = this.mEditBox.Location.Y;
				this.mEditBox.Location = loc;
				// For a fixed base the shear-plane group sits 10 px right of nVEditBox and 3 px
				// above its top. Example: nVEditBox at X 100 with width 60 puts the group at X
				// 170.
				loc.X = this.nVEditBox.Location.X + this.nVEditBox.Width + 10;
				loc.Y = this.nVEditBox.Location.Y - 3;
				this.ShearPlaneGroupBox.Location = loc;
			}
			else
			{
				this.eHIndexLabel.Text = "e{H} =";
				this.eHIndexLabel.Size = this.nHIndexLabel.Size;
				this.eVIndexLabel.Text = "e{V} =";
				this.eVIndexLabel.Size = this.nVIndexLabel.Size;
				Point loc2 = new Point(this.LineTittlePosPinned.Location.X, this.nVlabel.Location.Y);
				this.nVlabel.Location = loc2;
				loc2.Y = this.nHLabel.Location.Y;
				this.nHLabel.Location = loc2;
				loc2.Y = this.eHLabel.Location.Y;
				this.eHLabel.Location = loc2;
				loc2.Y = this.eVLabel.Location.Y;
				this.eVLabel.Location = loc2;
				loc2.Y = this.mLabel.Location.Y;
				this.mLabel.Location = loc2;
				loc2.X = this.LineValPosPinned.Location.X;
				loc2.Y = this.nVIndexLabel.Location.Y;
				this.nVIndexLabel.Location = loc2;
				loc2.Y = this.nHIndexLabel.Location.Y;
				this.nHIndexLabel.Location = loc2;
				loc2.Y = this.eHIndexLabel.Location.Y;
				this.eHIndexLabel.Location = loc2;
				loc2.Y = this.eVIndexLabel.Location.Y;
				this.eVIndexLabel.Location = loc2;
				loc2.Y = this.mIndexLabel.Location.Y;
				this.mIndexLabel.Location = loc2;
				this.eHEditBox.Size = this.nHEditBox.Size;
				this.eVEditBox.Size = this.nVEditBox.Size;
				loc2.X = this.LineEditPosPinned.Location.X;
				loc2.Y = this.nVEditBox.Location.Y;
				this.nVEditBox.Location = loc2;
				loc2.Y = this.nHEditBox.Location.Y;
				this.nHEditBox.Location = loc2;
				loc2.Y = this.eHEditBox.Location.Y;
				this.eHEditBox.Location = loc2;
				loc2.Y = this.eVEditBox.Location.Y;
				this.eVEditBox.Location = loc2;
				loc2.Y = this.mEditBox.Location.Y;
				this.mEditBox.Location = loc2;
				// For a pinned base the shear-plane group sits at the fixed-layout title column, 3
				// px below the arrangement combo box.
				loc2.X = this.LineTittlePosFixed.Location.X;
				loc2.Y = this.arrangeComboBoxImage.Location.Y + this.arrangeComboBoxImage.Height + 3;
				this.ShearPlaneGroupBox.Location = loc2;
			}
			// Only an unthreaded shear portion checks the unthreaded button; every other value
			// shows as threaded.
			if (base.ThisData.Anchors.Bolts.shearPortion == FootBoltsParams.ShearPortionType.unthreaded)
			{
				this.UnthreadedRadioButton.Checked = true;
			}
			else
			{
				this.ThreadedRadioButton.Checked = true;
			}
			this.SetProperPicture();
			base.Query("Query Proper Controls", Array.Empty<object>());
		}

		/// <summary>
		/// Copies the controls back into ThisData without a Robot context: counts, equal-spacing
		/// flags, spacing list or single value, lengths, plate and washer data, names and diameter.
		/// For a pinned base the counts are then replaced by the arrangement.
		/// </summary>
		protected override void SetData_CodeIndependent()
		{
			bool fixedBase = base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED;
			// The cast truncates toward zero, so a value of 2.9 in the box becomes 2 rows.
			base.ThisData.Anchors.Bolts.rows = (int)base.DFM.GetDataBase(this.nVEditBox);
			base.ThisData.Anchors.Bolts.cols = (int)base.DFM.GetDataBase(this.nHEditBox);
			base.ThisData.Anchors.Bolts.equalHorSpacing = this.horEqualSpacCheckBox.Checked;
			base.ThisData.Anchors.Bolts.equalVertSpacing = this.vertEqualSpacCheckBox.Checked;
			// A fixed base stores the spacing list and a pinned base the single spacing; the other
			// field is left as it was.
			if (fixedBase)
			{
				base.ThisData.Anchors.Bolts.vecSpacingV = base.DFM.GetComplexDataBase(this.eVEditBox);
			}
			else
			{
				base.ThisData.Anchors.Bolts.spacingV = base.DFM.GetDataBase(this.eVEditBox);
			}
			if (fixedBase)
			{
				base.ThisData.Anchors.Bolts.vecSpacingH = base.DFM.GetComplexDataBase(this.eHEditBox);
			}
			else
			{
				base.ThisData.Anchors.Bolts.spacingH = base.DFM.GetDataBase(this.eHEditBox);
			}
			// For a pinned base the arrangement decides the counts, overriding what was read
			// above: two horizontal gives 1 row by 2 columns, two vertical 2 by 1, four combined 2
			// by 2. Other arrangement values keep the typed counts.
			if (base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED)
			{
				switch (base.ThisData.Anchors.Bolts.arrangement)
				{
				case FootBoltsParams.BoltsArrangement._2hor:
					base.ThisData.Anchors.Bolts.rows = 1;
					base.ThisData.Anchors.Bolts.cols = 2;
					break;
				case FootBoltsParams.BoltsArrangement._2vert:
					base.ThisData.Anchors.Bolts.rows = 2;
					base.ThisData.Anchors.Bolts.cols = 1;
					break;
				case FootBoltsParams.BoltsArrangement._4comb:
					base.ThisData.Anchors.Bolts.rows = 2;
					base.ThisData.Anchors.Bolts.cols = 2;
					break;
				}
			}
			base.ThisData.Anchors.Tigle.L1 = base.DFM.GetDataBase(this.L1EditBox);
			base.ThisData.Anchors.Tigle.L2 = base.DFM.GetDataBase(this.L2EditBox);
			base.ThisData.Anchors.Tigle.L3 = base.DFM.GetDataBase(this.L3EditBox);
			base.ThisData.Anchors.Tigle.L4 = base.DFM.GetDataBase(this.L4EditBox);
			base.ThisData.Plates.Down.diameter_d0 = base.DFM.GetDataBase(this.d0EditBox);
			base.ThisData.Anchors.AnchorPlate.length = base.DFM.GetDataBase(this.lpEditBox);
			base.ThisData.Anchors.AnchorPlate.width = base.DFM.GetDataBase(this.bpEditBox);
			base.ThisData.Anchors.AnchorPlate.thick = base.DFM.GetDataBase(this.tpEditBox);
			base.ThisData.Anchors.Washer.length = base.DFM.GetDataBase(this.lppEditBox);
			base.ThisData.Anchors.Washer.width = base.DFM.GetDataBase(this.bppEditBox);
			base.ThisData.Anchors.Washer.thick = base.DFM.GetDataBase(this.tppEditBox);
			// A name is written back only when the stored name is non-empty and the combo has a
			// selection; a stored empty name stays empty whatever is selected.
			if (base.ThisData.Anchors.AnchorPlate.materialName.Length > 0 && this.comboBox1.SelectedItem != null)
			{
				base.ThisData.Anchors.AnchorPlate.materialName = this.comboBox1.SelectedItem.ToString();
			}
			if (base.ThisData.Anchors.Washer.materialName.Length > 0 && this.comboBox2.SelectedItem != null)
			{
				base.ThisData.Anchors.Washer.materialName = this.comboBox2.SelectedItem.ToString();
			}
			if (base.ThisData.Anchors.Bolts.className.Length > 0 && this.ClassMaterComboBox.SelectedItem != null)
			{
				base.ThisData.Anchors.Bolts.className = this.ClassMaterComboBox.SelectedItem.ToString();
			}
			// The diameter is written only when an entry is selected, since SelectedItem is null
			// at index -1.
			if (this.DiameterComboBox.SelectedIndex >= 0)
			{
				base.ThisData.Anchors.Bolts.diameterName = this.DiameterComboBox.SelectedItem.ToString();
			}
		}

		/// <summary>
		/// Robot variant of copying controls into ThisData. It also trims or extends the spacing
		/// lists to the bolt counts, takes the horizontal spacing from mEditBox for some codes,
		/// derives it from the column height for a pinned two-vertical layout, and stores the shear
		/// portion.
		/// </summary>
		protected override void SetData_Robot()
		{
			bool fixedBase = RobotColumnBFactory.ColumnBTypes.Fixed == base.ThisMainExtension.RobotFactory.JointType;
			base.ThisData.Anchors.Bolts.rows = (int)base.DFM.GetDataBase(this.nVEditBox);
			base.ThisData.Anchors.Bolts.cols = (int)base.DFM.GetDataBase(this.nHEditBox);
			base.ThisData.Anchors.Bolts.equalHorSpacing = this.horEqualSpacCheckBox.Checked;
			base.ThisData.Anchors.Bolts.equalVertSpacing = this.vertEqualSpacCheckBox.Checked;
			if (fixedBase)
			{
				// After reading the list, UpdateRows reads the row count again and refits
				// vecSpacingV to the number of spacings that count needs.
				base.ThisData.Anchors.Bolts.vecSpacingV = base.DFM.GetComplexDataBase(this.eVEditBox);
				this.UpdateRows();
			}
			else
			{
				base.ThisData.Anchors.Bolts.spacingV = base.DFM.GetDataBase(this.eVEditBox);
			}
			// For a pinned base with code 515 or 514 the horizontal spacing comes from mEditBox,
			// not from eHEditBox.
			if (base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED && ((int)base.ThisData.Global.code == 515 || (int)base.ThisData.Global.code == 514))
			{
				base.ThisData.Anchors.Bolts.spacingH = base.DFM.GetDataBase(this.mEditBox);
			}
			else if (fixedBase)
			{
				base.ThisData.Anchors.Bolts.vecSpacingH = base.DFM.GetComplexDataBase(this.eHEditBox);
				this.UpdateCols();
			}
			else
			{
				base.ThisData.Anchors.Bolts.spacingH = base.DFM.GetDataBase(this.eHEditBox);
			}
			// For a pinned base with code 523, 524, 526, 527 or 508 and two vertically placed
			// bolts, the horizontal spacing is half the column height, overriding any value read
			// above. Example: h 0.30 gives spacingH 0.15.
			if (base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED && ((int)base.ThisData.Global.code == 523 || (int)base.ThisData.Global.code == 524 || (int)base.ThisData.Global.code == 526 || (int)base.ThisData.Global.code == 527 || (int)base.ThisData.Global.code == 508) && base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
			{
				base.ThisData.Anchors.Bolts.spacingH = base.ThisData.Column.Dimens.h / 2.0;
			}
			base.ThisData.Anchors.Tigle.L1 = base.DFM.GetDataBase(this.L1EditBox);
			base.ThisData.Anchors.Tigle.L2 = base.DFM.GetDataBase(this.L2EditBox);
			base.ThisData.Anchors.Tigle.L3 = base.DFM.GetDataBase(this.L3EditBox);
			base.ThisData.Anchors.Tigle.L4 = base.DFM.GetDataBase(this.L4EditBox);
			base.ThisData.Plates.Down.diameter_d0 = base.DFM.GetDataBase(this.d0EditBox);
			base.ThisData.Anchors.AnchorPlate.length = base.DFM.GetDataBase(this.lpEditBox);
			base.ThisData.Anchors.AnchorPlate.width = base.DFM.GetDataBase(this.bpEditBox);
			base.ThisData.Anchors.AnchorPlate.thick = base.DFM.GetDataBase(this.tpEditBox);
			base.ThisData.Anchors.Washer.length = base.DFM.GetDataBase(this.lppEditBox);
			base.ThisData.Anchors.Washer.width = base.DFM.GetDataBase(this.bppEditBox);
			base.ThisData.Anchors.Washer.thick = base.DFM.GetDataBase(this.tppEditBox);
			if (base.ThisData.Anchors.AnchorPlate.materialName.Length > 0 && this.comboBox1.SelectedItem != null)
			{
				base.ThisData.Anchors.AnchorPlate.materialName = this.comboBox1.SelectedItem.ToString();
			}
			if (base.ThisData.Anchors.Washer.materialName.Length > 0 && this.comboBox2.SelectedItem != null)
			{
				base.ThisData.Anchors.Washer.materialName = this.comboBox2.SelectedItem.ToString();
			}
			// For code 508 the class combo holds materials, so the selection goes into
			// Bolts.materialName; for other codes it goes into Bolts.className. In both cases an
			// empty stored name is not replaced.
			if ((int)base.ThisData.Global.code == 508)
			{
				if (base.ThisData.Anchors.Bolts.materialName.Length > 0 && this.ClassMaterComboBox.SelectedItem != null)
				{
					base.ThisData.Anchors.Bolts.materialName = this.ClassMaterComboBox.SelectedItem.ToString();
				}
			}
			else if (base.ThisData.Anchors.Bolts.className.Length > 0 && this.ClassMaterComboBox.SelectedItem != null)
			{
				base.ThisData.Anchors.Bolts.className = this.ClassMaterComboBox.SelectedItem.ToString();
			}
			if (this.DiameterComboBox.SelectedIndex >= 0)
			{
				base.ThisData.Anchors.Bolts.diameterName = this.DiameterComboBox.SelectedItem.ToString();
			}
			// Only the unthreaded button maps to unthreaded; when neither button is checked the
			// threaded value is stored.
			if (this.UnthreadedRadioButton.Checked)
			{
				base.ThisData.Anchors.Bolts.shearPortion = FootBoltsParams.ShearPortionType.unthreaded;
				return;
			}
			base.ThisData.Anchors.Bolts.shearPortion = FootBoltsParams.ShearPortionType.threaded;
		}

		/// <summary>
		/// Answers only "Query Proper Controls" by updating control states; every query returns
		/// null.
		/// </summary>
		protected override object Query_CodeIndependent(string query, params object[] args)
		{
			if (query == "Query Proper Controls")
			{
				this.ShowProperControls_CodeIndependent();
			}
			return null;
		}

		/// <summary>
		/// Robot counterpart of the query handler with the same single query name and the same null
		/// result.
		/// </summary>
		protected override object Query_Robot(string query, params object[] args)
		{
			if (query == "Query Proper Controls")
			{
				this.ShowProperControls_Robot();
			}
			return null;
		}

		/// <summary>
		/// Sets enabled, visible and disable actions of the controls without a Robot context. It
		/// resets all edit boxes in the spacing and anchor groups to enabled, then applies rules
		/// for base type, bolt arrangement, anchor type and plate shape, and hides the shear-plane
		/// group.
		/// </summary>
		private void ShowProperControls_CodeIndependent()
		{
			// The arrangement combo is shown only for a pinned base; the arrangement picture stays
			// hidden in both branches.
			if (base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
			{
				this.arrangeLabel.Visible = false;
				this.arrangeComboBoxImage.Visible = false;
				this.arrangePictureBox.Visible = false;
			}
			else
			{
				this.arrangeLabel.Visible = true;
				this.arrangeComboBoxImage.Visible = true;
				this.arrangePictureBox.Visible = false;
			}
			// Every edit box in both groups is first enabled with the Reset action, so the rules
			// below only have to turn controls off.
			foreach (Control ctrl in this.SpacesGroupBox.Controls)
			{
				if (ctrl is REXEditBox)
				{
					(ctrl as REXEditBox).OnDisableAction = EOnDisable.Reset;
					(ctrl as REXEditBox).Enabled = true;
				}
			}
			foreach (Control ctrl2 in this.AnchorGroupBox.Controls)
			{
				if (ctrl2 is REXEditBox)
				{
					(ctrl2 as REXEditBox).OnDisableAction = EOnDisable.Reset;
					(ctrl2 as REXEditBox).Enabled = true;
				}
			}
			bool nVEnabled = true;
			bool nHEnabled = true;
			bool eVEnabled = true;
			bool eHEnabled = true;
			// m is editable only for a pinned base. There the arrangement fixes the counts, so
			// both count boxes are disabled; two horizontal bolts disable the vertical spacing and
			// two vertical bolts the horizontal spacing, while four combined bolts keep both.
			bool mEnabled = base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED;
			this.mLabel.Enabled = mEnabled;
			this.mIndexLabel.Enabled = mEnabled;
			this.mEditBox.Enabled = mEnabled;
			this.mEditBox.OnDisableAction = (mEnabled ? EOnDisable.Reset : EOnDisable.Clear);
			if (mEnabled)
			{
				nVEnabled = false;
				nHEnabled = false;
				switch (base.ThisData.Anchors.Bolts.arrangement)
				{
				case FootBoltsParams.BoltsArrangement._2hor:
					eVEnabled = false;
					break;
				case FootBoltsParams.BoltsArrangement._2vert:
					eHEnabled = false;
					break;
				}
			}
			this.nVlabel.Enabled = nVEnabled;
			this.nVIndexLabel.Enabled = nVEnabled;
			this.nVEditBox.Enabled = nVEnabled;
			// Either the counts stay enabled (fixed base) or m is enabled (pinned base), so this
			// expression yields Reset in every case in this method.
			this.nVEditBox.OnDisableAction = ((nVEnabled | nHEnabled | mEnabled) ? EOnDisable.Reset : EOnDisable.Clear);
			this.eVEditBox.OnDisableAction = (nVEnabled ? EOnDisable.Reset : EOnDisable.Clear);
			this.nHLabel.Enabled = nHEnabled;
			this.nHIndexLabel.Enabled = nHEnabled;
			this.nHEditBox.Enabled = nHEnabled;
			this.nHEditBox.OnDisableAction = ((nVEnabled | nHEnabled | mEnabled) ? EOnDisable.Reset : EOnDisable.Clear);
			this.eVLabel.Enabled = eVEnabled;
			this.eVIndexLabel.Enabled = eVEnabled;
			this.eVEditBox.Enabled = eVEnabled;
			this.eVEditBox.OnDisableAction = EOnDisable.Clear;
			this.eHLabel.Enabled = eHEnabled;
			this.eHIndexLabel.Enabled = eHEnabled;
			this.eHEditBox.Enabled = eHEnabled;
			this.eHEditBox.OnDisableAction = EOnDisable.Clear;
			// Defaults for the anchor-type rules: plate group enabled and L3 enabled, both with
			// the Reset action, and L4 and the plate-length label enabled.
			bool anchorPlateEnabled = true;
			bool anchorPlateWrapper = true;
			EOnDisable lpOnDisable = EOnDisable.Reset;
			EOnDisable L3OnDisable = EOnDisable.Reset;
			this.L4IndexLabel.Enabled = true;
			this.lpIndexLabel.Enabled = true;
			// Plate anchors disable L4; rod anchors disable the anchor plate group but keep L3;
			// pin and simple anchors disable the plate group, L3 and L4. Any other type keeps the
			// defaults.
			switch (base.ThisData.Anchors.Type)
			{
			case AnchorParams.AnchorType.plate:
				this.L4IndexLabel.Enabled = false;
				this.L4EditBox.Enabled = false;
				this.L4EditBox.OnDisableAction = EOnDisable.Clear;
				break;
			case AnchorParams.AnchorType.rod:
				anchorPlateEnabled = false;
				anchorPlateWrapper = true;
				lpOnDisable = EOnDisable.Clear;
				L3OnDisable = EOnDisable.Reset;
				break;
			case AnchorParams.AnchorType.pin:
				anchorPlateEnabled = false;
				anchorPlateWrapper = false;
				lpOnDisable = EOnDisable.Clear;
				L3OnDisable = EOnDisable.Clear;
				this.L4IndexLabel.Enabled = false;
				this.L4EditBox.Enabled = false;
				this.L4EditBox.OnDisableAction = EOnDisable.Clear;
				break;
			case AnchorParams.AnchorType.simple:
				anchorPlateEnabled = false;
				anchorPlateWrapper = false;
				lpOnDisable = EOnDisable.Clear;
				L3OnDisable = EOnDisable.Clear;
				this.L4IndexLabel.Enabled = false;
				this.L4EditBox.Enabled = false;
				this.L4EditBox.OnDisableAction = EOnDisable.Clear;
				break;
			}
			// A disabled plate-material combo loses its selection; an enabled one reselects the
			// stored material name.
			this.comboBox1.Enabled = anchorPlateEnabled;
			if (!this.comboBox1.Enabled)
			{
				this.comboBox1.SelectedIndex = -1;
			}
			else
			{
				this.comboBox1.SelectedItem = base.ThisData.Anchors.AnchorPlate.materialName.ToString();
			}
			this.L3IndexLabel.Enabled = anchorPlateWrapper;
			this.L3EditBox.Enabled = anchorPlateWrapper;
			this.L3EditBox.OnDisableAction = L3OnDisable;
			// Each edit box in the anchor plate group takes the plate enabled state and its
			// disable action together.
			foreach (Control ctrl3 in this.groupBox1.Controls)
			{
				if (ctrl3 is REXEditBox)
				{
					(ctrl3 as REXEditBox).OnDisableAction = lpOnDisable;
					(ctrl3 as REXEditBox).Enabled = anchorPlateEnabled;
				}
			}
			// A tube plate has no separate length, so lpEditBox is disabled and shows the width
			// text; bpEditBox_TextChanged keeps the two in step afterwards.
			if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate && base.ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.tube)
			{
				this.lpIndexLabel.Enabled = false;
				this.lpEditBox.Enabled = false;
				this.lpEditBox.OnDisableAction = EOnDisable.Clear;
				this.lpEditBox.Text = this.bpEditBox.Text;
			}
			// The shear-plane choice is hidden in this variant; ShowProperControls_Robot leaves
			// its visibility unchanged.
			this.ShearPlaneGroupBox.Visible = false;
		}

		/// <summary>
		/// Robot variant of the control-state rules. It gates m and the hole diameter on code 515
		/// or 514, ties the count boxes to the equal-spacing checkbox flags, and for a fixed base
		/// with those codes disables counts or spacings for certain section shapes and stiffener
		/// subtypes.
		/// </summary>
		private void ShowProperControls_Robot()
		{
			if (base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
			{
				this.arrangeLabel.Visible = false;
				this.arrangeComboBoxImage.Visible = false;
				this.arrangePictureBox.Visible = false;
			}
			else
			{
				this.arrangeLabel.Visible = true;
				this.arrangeComboBoxImage.Visible = true;
				this.arrangePictureBox.Visible = false;
			}
			foreach (Control ctrl in this.SpacesGroupBox.Controls)
			{
				if (ctrl is REXEditBox)
				{
					(ctrl as REXEditBox).OnDisableAction = EOnDisable.Reset;
					(ctrl as REXEditBox).Enabled = true;
				}
			}
			foreach (Control ctrl2 in this.AnchorGroupBox.Controls)
			{
				if (ctrl2 is REXEditBox)
				{
					(ctrl2 as REXEditBox).OnDisableAction = EOnDisable.Reset;
					(ctrl2 as REXEditBox).Enabled = true;
				}
			}
			bool checkBoxHorEnabled = true;
			bool checkBoxVertEnabled = true;
			bool eVEnabled = true;
			bool eHEnabled = true;
			bool mEnabled = false;
			bool isPinned = base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED;
			// Only code 515 or 514 turns on the m flag; m itself is enabled only when the base is
			// also pinned.
			if ((int)base.ThisData.Global.code == 515 || (int)base.ThisData.Global.code == 514)
			{
				mEnabled = true;
			}
			this.mLabel.Enabled = (isPinned & mEnabled);
			this.mIndexLabel.Enabled = (isPinned & mEnabled);
			this.mEditBox.Enabled = (isPinned & mEnabled);
			this.mEditBox.OnDisableAction = ((isPinned & mEnabled) ? EOnDisable.Reset : EOnDisable.Clear);
			// The hole diameter box depends on the code alone: enabled for 515 or 514, cleared on
			// disable otherwise, whatever the base type.
			this.d0IndexLabel.Enabled = mEnabled;
			this.d0EditBox.Enabled = mEnabled;
			this.d0EditBox.OnDisableAction = (mEnabled ? EOnDisable.Reset : EOnDisable.Clear);
			// Pinned base: counts and checkboxes are disabled. Without m the arrangement disables
			// one spacing as in the code-independent rules; with m the horizontal spacing is
			// disabled, because SetData_Robot takes it from mEditBox.
			if (isPinned)
			{
				checkBoxHorEnabled = false;
				checkBoxVertEnabled = false;
				if (!mEnabled)
				{
					switch (base.ThisData.Anchors.Bolts.arrangement)
					{
					case FootBoltsParams.BoltsArrangement._2hor:
						eVEnabled = false;
						break;
					case FootBoltsParams.BoltsArrangement._2vert:
						eHEnabled = false;
						break;
					}
				}
				else
				{
					eHEnabled = false;
				}
			}
			else if (mEnabled)
			{
				if (base.ThisData.SectionShapeType.sectionShapeType == SectionShapeTypeParams.SectionShapeType.O)
				{
					StiffParams.SubTypes subType = base.ThisData.Stiffeners.simpleStiff.subType;
					if (subType != StiffParams.SubTypes.jfst_2 && subType != StiffParams.SubTypes.jfst_4)
					{
						if (subType == StiffParams.SubTypes.jfst_3)
						{
							checkBoxVertEnabled = false;
							checkBoxHorEnabled = false;
							eHEnabled = false;
						}
					}
					else
					{
						checkBoxVertEnabled = false;
						checkBoxHorEnabled = false;
					}
				}
				else if (base.ThisData.SectionShapeType.sectionShapeType == SectionShapeTypeParams.SectionShapeType.R && base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple && base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_1)
				{
					checkBoxVertEnabled = false;
					checkBoxHorEnabled = false;
				}
			}
			// Each count box follows its checkbox flag. Example: an O section with subtype jfst_2
			// disables nV, nH and both checkboxes but leaves both spacing boxes enabled.
			this.vertEqualSpacCheckBox.Enabled = checkBoxVertEnabled;
			this.horEqualSpacCheckBox.Enabled = checkBoxHorEnabled;
			this.nVlabel.Enabled = checkBoxVertEnabled;
			this.nVIndexLabel.Enabled = checkBoxVertEnabled;
			this.nVEditBox.Enabled = checkBoxVertEnabled;
			// Clear applies only when both counts are disabled on a fixed base; a pinned base or
			// any enabled count gives Reset.
			this.nVEditBox.OnDisableAction = ((checkBoxVertEnabled | checkBoxHorEnabled | isPinned) ? EOnDisable.Reset : EOnDisable.Clear);
			this.eVEditBox.OnDisableAction = (checkBoxVertEnabled ? EOnDisable.Reset : EOnDisable.Clear);
			this.nHLabel.Enabled = checkBoxHorEnabled;
			this.nHIndexLabel.Enabled = checkBoxHorEnabled;
			this.nHEditBox.Enabled = checkBoxHorEnabled;
			this.nHEditBox.OnDisableAction = ((checkBoxVertEnabled | checkBoxHorEnabled | isPinned) ? EOnDisable.Reset : EOnDisable.Clear);
			this.eVLabel.Enabled = eVEnabled;
			this.eVIndexLabel.Enabled = eVEnabled;
			this.eVEditBox.Enabled = eVEnabled;
			this.eVEditBox.OnDisableAction = EOnDisable.Clear;
			this.eHLabel.Enabled = eHEnabled;
			this.eHIndexLabel.Enabled = eHEnabled;
			this.eHEditBox.Enabled = eHEnabled;
			this.eHEditBox.OnDisableAction = EOnDisable.Clear;
			// Same anchor-type rules as the code-independent variant.
			bool anchorPlateEnabled = true;
			bool anchorPlateWrapper = true;
			EOnDisable lpOnDisable = EOnDisable.Reset;
			EOnDisable L3OnDisable = EOnDisable.Reset;
			this.L4IndexLabel.Enabled = true;
			this.lpIndexLabel.Enabled = true;
			switch (base.ThisData.Anchors.Type)
			{
			case AnchorParams.AnchorType.plate:
				this.L4IndexLabel.Enabled = false;
				this.L4EditBox.Enabled = false;
				this.L4EditBox.OnDisableAction = EOnDisable.Clear;
				break;
			case AnchorParams.AnchorType.rod:
				anchorPlateEnabled = false;
				anchorPlateWrapper = true;
				lpOnDisable = EOnDisable.Clear;
				L3OnDisable = EOnDisable.Reset;
				break;
			case AnchorParams.AnchorType.pin:
				anchorPlateEnabled = false;
				anchorPlateWrapper = false;
				lpOnDisable = EOnDisable.Clear;
				L3OnDisable = EOnDisable.Clear;
				this.L4IndexLabel.Enabled = false;
				this.L4EditBox.Enabled = false;
				this.L4EditBox.OnDisableAction = EOnDisable.Clear;
				break;
			case AnchorParams.AnchorType.simple:
				anchorPlateEnabled = false;
				anchorPlateWrapper = false;
				lpOnDisable = EOnDisable.Clear;
				L3OnDisable = EOnDisable.Clear;
				this.L4IndexLabel.Enabled = false;
				this.L4EditBox.Enabled = false;
				this.L4EditBox.OnDisableAction = EOnDisable.Clear;
				break;
			}
			// Unlike the code-independent variant, the plate-material selection is kept when the
			// combo is disabled.
			this.comboBox1.Enabled = anchorPlateEnabled;
			this.L3IndexLabel.Enabled = anchorPlateWrapper;
			this.L3EditBox.Enabled = anchorPlateWrapper;
			this.L3EditBox.OnDisableAction = L3OnDisable;
			foreach (Control ctrl3 in this.groupBox1.Controls)
			{
				if (ctrl3 is REXEditBox)
				{
					(ctrl3 as REXEditBox).OnDisableAction = lpOnDisable;
					(ctrl3 as REXEditBox).Enabled = anchorPlateEnabled;
				}
			}
			// A tube plate disables the length box and mirrors the width into it, here with the
			// Reset disable action.
			if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate && base.ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.tube)
			{
				this.lpIndexLabel.Enabled = false;
				this.lpEditBox.Enabled = false;
				this.lpEditBox.OnDisableAction = EOnDisable.Reset;
				this.lpEditBox.Text = this.bpEditBox.Text;
			}
		}

		/// <summary>
		/// Rebuilds the anchor type image combo and selects the entry for the stored anchor type.
		/// For code 508, 523, 524, 526 or 527 the list has four images, without the fourth one; for
		/// other codes it has five.
		/// </summary>
		private void AnchorTypeComboInitialize()
		{
			this.AnchorTypeImageList.Images.Clear();
			if ((int)base.ThisData.Global.code == 508 || (int)base.ThisData.Global.code == 523 || (int)base.ThisData.Global.code == 524 || (int)base.ThisData.Global.code == 526 || (int)base.ThisData.Global.code == 527)
			{
				this.AnchorTypeImageList.Images.Add(Resources.Combo_Anchor_Type_1);
				this.AnchorTypeImageList.Images.Add(Resources.Combo_Anchor_Type_2);
				this.AnchorTypeImageList.Images.Add(Resources.Combo_Anchor_Type_3);
				this.AnchorTypeImageList.Images.Add(Resources.Combo_Anchor_Type_5);
			}
			else
			{
				this.AnchorTypeImageList.Images.Add(Resources.Combo_Anchor_Type_1);
				this.AnchorTypeImageList.Images.Add(Resources.Combo_Anchor_Type_2);
				this.AnchorTypeImageList.Images.Add(Resources.Combo_Anchor_Type_3);
				this.AnchorTypeImageList.Images.Add(Resources.Combo_Anchor_Type_4);
				this.AnchorTypeImageList.Images.Add(Resources.Combo_Anchor_Type_5);
			}
			this.TypeComboBoxImage.ImageList = this.AnchorTypeImageList;
			this.TypeComboBoxImage.Items.Clear();
			// One ImageComboItem per image, holding the image index, so list positions equal image
			// positions.
			for (int i = 0; i < this.AnchorTypeImageList.Images.Count; i++)
			{
				this.TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}
			// Positions 0 and 2 are rectangular and tube plates and 1 is a rod. Position 3 is pin,
			// or simple for the four-image codes, and 4 is simple for code 515 or 514. For a
			// simple type with any other code no index is set here.
			switch (base.ThisData.Anchors.Type)
			{
			case AnchorParams.AnchorType.plate:
				if (base.ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.rect)
				{
					this.TypeComboBoxImage.SelectedIndex = 0;
				}
				if (base.ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.tube)
				{
					this.TypeComboBoxImage.SelectedIndex = 2;
				}
				break;
			case AnchorParams.AnchorType.rod:
				this.TypeComboBoxImage.SelectedIndex = 1;
				break;
			case AnchorParams.AnchorType.pin:
				// Both lists have more than three entries, so a pin type always selects position
				// 3.
				if (this.TypeComboBoxImage.Items.Count > 3)
				{
					this.TypeComboBoxImage.SelectedIndex = 3;
				}
				break;
			case AnchorParams.AnchorType.simple:
				if ((int)base.ThisData.Global.code == 515 || (int)base.ThisData.Global.code == 514)
				{
					this.TypeComboBoxImage.SelectedIndex = 4;
				}
				if ((int)base.ThisData.Global.code == 508 || (int)base.ThisData.Global.code == 523 || (int)base.ThisData.Global.code == 526 || (int)base.ThisData.Global.code == 527 || (int)base.ThisData.Global.code == 524)
				{
					this.TypeComboBoxImage.SelectedIndex = 3;
				}
				break;
			}
		}

		/// <summary>
		/// For a pinned base, rebuilds the arrangement images and selects the stored arrangement:
		/// two vertical is position 0, two horizontal 1, four combined 2. A fixed base leaves the
		/// combo untouched.
		/// </summary>
		private void AnchorageTypeComboInitialize()
		{
			if (ColumnBaseType.PINNED == base.ThisData.Global.columnBaseType)
			{
				this.AnchorageTypePinComboInitialize();
				try
				{
					switch (base.ThisData.Anchors.Bolts.arrangement)
					{
					case FootBoltsParams.BoltsArrangement._2hor:
						this.arrangeComboBoxImage.SelectedIndex = 1;
						break;
					case FootBoltsParams.BoltsArrangement._2vert:
						this.arrangeComboBoxImage.SelectedIndex = 0;
						break;
					case FootBoltsParams.BoltsArrangement._4comb:
						this.arrangeComboBoxImage.SelectedIndex = 2;
						break;
					}
				}
				catch
				{
					this.arrangeComboBoxImage.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Fills the arrangement image list for the current section shape: one image for code 515
		/// or 514, three for codes 508, 523, 524, 526 or 527, and none for other codes or shapes,
		/// then adds one combo item per image.
		/// </summary>
		private void AnchorageTypePinComboInitialize()
		{
			this.AnchorageImageList.Images.Clear();
			if ((int)base.ThisData.Global.code == 515 || (int)base.ThisData.Global.code == 514)
			{
				switch (base.ThisData.SectionShapeType.sectionShapeType)
				{
				case SectionShapeTypeParams.SectionShapeType.I:
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_CM66_I);
					break;
				case SectionShapeTypeParams.SectionShapeType.R:
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_CM66_R);
					break;
				case SectionShapeTypeParams.SectionShapeType.O:
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_CM66_O);
					break;
				}
			}
			else if ((int)base.ThisData.Global.code == 508 || (int)base.ThisData.Global.code == 523 || (int)base.ThisData.Global.code == 526 || (int)base.ThisData.Global.code == 527 || (int)base.ThisData.Global.code == 524)
			{
				switch (base.ThisData.SectionShapeType.sectionShapeType)
				{
				case SectionShapeTypeParams.SectionShapeType.I:
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_PN90_I_1);
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_PN90_I_2);
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_PN90_I_3);
					break;
				case SectionShapeTypeParams.SectionShapeType.R:
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_PN90_R_1);
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_PN90_R_2);
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_PN90_R_3);
					break;
				case SectionShapeTypeParams.SectionShapeType.O:
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_PN90_O_1);
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_PN90_O_2);
					this.AnchorageImageList.Images.Add(Resources.Combo_Anchorage_Pin_PN90_O_3);
					break;
				}
			}
			this.arrangeComboBoxImage.ImageList = this.AnchorageImageList;
			this.arrangeComboBoxImage.Items.Clear();
			for (int i = 0; i < this.AnchorageImageList.Images.Count; i++)
			{
				this.arrangeComboBoxImage.Items.Add(new ImageComboItem(i));
			}
		}

		/// <summary>
		/// Picks the illustration for the current base type; a base type that is neither pinned nor
		/// fixed leaves the pictures as they are.
		/// </summary>
		private void SetProperPicture()
		{
			bool isPinned = ColumnBaseType.PINNED == base.ThisData.Global.columnBaseType;
			bool isFixed = base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED;
			if (isPinned)
			{
				this.SetPinProperPicture();
				return;
			}
			if (isFixed)
			{
				this.SetFixProperPicture();
			}
		}

		/// <summary>
		/// Chooses the pictures for a fixed base. The arrangement picture depends on whether the
		/// code is 515 and on the section shape; the main picture depends on code group, shape,
		/// stiffener type and subtype, upper plate flag and anchor type.
		/// </summary>
		private void SetFixProperPicture()
		{
			if ((int)base.ThisData.Global.code == 515)
			{
				switch (base.ThisData.SectionShapeType.sectionShapeType)
				{
				case SectionShapeTypeParams.SectionShapeType.I:
					this.arrangePictureBox.Image = Resources.BMP_Anchors_Fix_arrange_CM66;
					break;
				case SectionShapeTypeParams.SectionShapeType.O:
					this.arrangePictureBox.Image = Resources.BMP_Anchors_Fix_O_arrange_CM66;
					break;
				case SectionShapeTypeParams.SectionShapeType.R:
					this.arrangePictureBox.Image = Resources.BMP_Anchors_Fix_R_arrange_CM66;
					break;
				}
			}
			else
			{
				switch (base.ThisData.SectionShapeType.sectionShapeType)
				{
				case SectionShapeTypeParams.SectionShapeType.I:
					this.arrangePictureBox.Image = Resources.BMP_Anchors_Fix_arrange;
					break;
				case SectionShapeTypeParams.SectionShapeType.O:
					this.arrangePictureBox.Image = Resources.BMP_Anchors_Fix_O_arrange;
					break;
				case SectionShapeTypeParams.SectionShapeType.R:
					this.arrangePictureBox.Image = Resources.BMP_Anchors_Fix_R_arrange;
					break;
				}
			}
			// Main picture for codes 523, 524, 526, 527 and 508. In the image names the suffix a
			// is used for rod anchors, b for simple anchors and c for plate or NONE; a pin type
			// matches no branch, so the previous image stays.
			if ((int)base.ThisData.Global.code == 523 || (int)base.ThisData.Global.code == 526 || (int)base.ThisData.Global.code == 524 || (int)base.ThisData.Global.code == 527 || (int)base.ThisData.Global.code == 508)
			{
				switch (base.ThisData.SectionShapeType.sectionShapeType)
				{
				case SectionShapeTypeParams.SectionShapeType.I:
					if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_without_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_without_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_without_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple && !base.ThisData.BaseStiffTypes.isUpperPlate)
					{
						StiffParams.SubTypes subType = base.ThisData.Stiffeners.simpleStiff.subType;
						if (subType != StiffParams.SubTypes.NONE && subType != StiffParams.SubTypes.jfst_2 && subType != StiffParams.SubTypes.jfst_4)
						{
							if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_simple_a;
							}
							else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_simple_b;
							}
							else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_simple_c;
							}
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_simple_2_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_simple_2_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_simple_2_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple && base.ThisData.BaseStiffTypes.isUpperPlate)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_plate_2_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_plate_2_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_plate_2_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid && base.ThisData.BaseStiffTypes.isUpperPlate)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_plate_1_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_plate_1_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_plate_1_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid && !base.ThisData.BaseStiffTypes.isUpperPlate)
					{
						StiffParams.SubTypes subType = base.ThisData.Stiffeners.trapezoidStiff.subType;
						if (subType != StiffParams.SubTypes.NONE && subType != StiffParams.SubTypes.jfst_1 && subType != StiffParams.SubTypes.jfst_3 && subType != StiffParams.SubTypes.jfst_5)
						{
							if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_trapezoid_a;
							}
							else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_trapezoid_b;
							}
							else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_trapezoid_c;
							}
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_trapezoid_2_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_trapezoid_2_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_trapezoid_2_c;
						}
					}
					break;
				// O sections only know no stiffeners or simple ones here; other stiffener types
				// leave the picture unchanged.
				case SectionShapeTypeParams.SectionShapeType.O:
					if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_without_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_without_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_without_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_c;
						}
					}
					break;
				case SectionShapeTypeParams.SectionShapeType.R:
					if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_without_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_without_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_without_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_simple_a;
						}
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_simple_b;
						}
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_simple_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_trapezoid_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_trapezoid_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_trapezoid_c;
						}
					}
					break;
				}
			}
			if ((int)base.ThisData.Global.code == 515 || (int)base.ThisData.Global.code == 514)
			{
				switch (base.ThisData.SectionShapeType.sectionShapeType)
				{
				case SectionShapeTypeParams.SectionShapeType.I:
					if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_without_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_without_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_without_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_simple_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_simple_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_simple_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_trapezoid_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_trapezoid_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_trapezoid_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.complex)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_plate_1_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_plate_1_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_plate_1_c;
						}
					}
					break;
				case SectionShapeTypeParams.SectionShapeType.O:
					if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_without_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_without_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_without_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						// O section with simple stiffeners: subtype jfst_0 or jfst_1 gives the
						// base "O_simple" image, jfst_2 the "_2" image and jfst_3 the "_3" image;
						// other subtypes leave the picture unchanged.
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							StiffParams.SubTypes subType = base.ThisData.Stiffeners.simpleStiff.subType;
							if (subType != StiffParams.SubTypes.jfst_0 && subType != StiffParams.SubTypes.jfst_1)
							{
								if (subType == StiffParams.SubTypes.jfst_2)
								{
									this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_2_a;
								}
								else if (subType == StiffParams.SubTypes.jfst_3)
								{
									this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_3_a;
								}
							}
							else
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_a;
							}
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							StiffParams.SubTypes subType = base.ThisData.Stiffeners.simpleStiff.subType;
							if (subType != StiffParams.SubTypes.jfst_0 && subType != StiffParams.SubTypes.jfst_1)
							{
								if (subType == StiffParams.SubTypes.jfst_2)
								{
									this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_2_b;
								}
								else if (subType == StiffParams.SubTypes.jfst_3)
								{
									this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_3_b;
								}
							}
							else
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_b;
							}
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							StiffParams.SubTypes subType = base.ThisData.Stiffeners.simpleStiff.subType;
							if (subType != StiffParams.SubTypes.jfst_0 && subType != StiffParams.SubTypes.jfst_1)
							{
								if (subType == StiffParams.SubTypes.jfst_2)
								{
									this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_2_c;
								}
								else if (subType == StiffParams.SubTypes.jfst_3)
								{
									this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_3_c;
								}
							}
							else
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_O_simple_c;
							}
						}
					}
					break;
				case SectionShapeTypeParams.SectionShapeType.R:
					if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_without_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_without_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_without_c;
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						// R section with simple stiffeners: subtype NONE gives "R_simple", any
						// other subtype "R_simple_2".
						if (base.ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.NONE)
						{
							if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_simple_a;
							}
							if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_simple_b;
							}
							if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_simple_c;
							}
						}
						else
						{
							if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_simple_2_a;
							}
							if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_simple_2_b;
							}
							if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
							{
								this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_simple_2_c;
							}
						}
					}
					else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_trapezoid_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_trapezoid_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Fix_R_trapezoid_c;
						}
					}
					break;
				}
			}
		}

		private void SetPinProperPicture()
		{
			switch (base.ThisData.SectionShapeType.sectionShapeType)
			{
			case SectionShapeTypeParams.SectionShapeType.I:
				if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
				{
					if ((int)base.ThisData.Global.code == 515 || (int)base.ThisData.Global.code == 514)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_2_a_CM;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_2_b_CM;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_2_c_CM;
						}
					}
					else if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2hor)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_1_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_1_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_1_c;
						}
					}
					else if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_2_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_2_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_2_c;
						}
					}
					else if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_without_c;
						}
					}
				}
				else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
				{
					if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2hor)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_simple_1_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_simple_1_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_simple_1_c;
						}
					}
					else if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_simple_2_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_simple_2_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_simple_2_c;
						}
					}
					else if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_simple_3_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_simple_3_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_simple_3_c;
						}
					}
				}
				else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
				{
					if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2hor)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_trapezoid_1_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_trapezoid_1_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_trapezoid_1_c;
						}
					}
					else if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_trapezoid_2_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_trapezoid_2_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_trapezoid_2_c;
						}
					}
					else if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_trapezoid_3_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_trapezoid_3_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_trapezoid_3_c;
						}
					}
				}
				break;
			case SectionShapeTypeParams.SectionShapeType.O:
				// O section without stiffeners has one image set for all arrangements; with simple
				// stiffeners both two-bolt layouts share "_1" and four bolts use "_2".
				if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
				{
					if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
					{
						this.pictureBox.Image = Resources.BMP_Anchors_Pin_O_without_a;
					}
					else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
					{
						this.pictureBox.Image = Resources.BMP_Anchors_Pin_O_without_b;
					}
					else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
					{
						this.pictureBox.Image = Resources.BMP_Anchors_Pin_O_without_c;
					}
				}
				else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
				{
					if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2hor || base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_O_simple_1_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_O_simple_1_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_O_simple_1_c;
						}
					}
					else if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_O_simple_2_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_O_simple_2_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_O_simple_2_c;
						}
					}
				}
				break;
			case SectionShapeTypeParams.SectionShapeType.R:
				// R section without stiffeners: two-bolt layouts share "_1" and four bolts use
				// "_2".
				if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none)
				{
					if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2hor || base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_without_1_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_without_1_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_without_1_c;
						}
					}
					else if (base.ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_without_2_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_without_2_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_without_2_c;
						}
					}
				}
				else if (base.ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
				{
					// R section with simple stiffeners reads the trapezoid stiffener's subtype:
					// jfst_3 gives the "R_simple" images, any other value the "R_trapezoid"
					// images.
					if (base.ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_3)
					{
						if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_simple_a;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_simple_b;
						}
						else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
						{
							this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_simple_c;
						}
					}
					else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
					{
						this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_trapezoid_a;
					}
					else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
					{
						this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_trapezoid_b;
					}
					else if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate || base.ThisData.Anchors.Type == AnchorParams.AnchorType.NONE)
					{
						this.pictureBox.Image = Resources.BMP_Anchors_Pin_R_trapezoid_c;
					}
				}
				break;
			}
		}

		/// <summary>
		/// Arrangement combo handler: stores the chosen arrangement and writes the matching counts
		/// into the count boxes (position 0 gives 2 by 1, 1 gives 1 by 2, 2 gives 2 by 2), then
		/// refreshes the picture and control states. SetData_CodeIndependent derives the same
		/// counts from the arrangement.
		/// </summary>
		private void AnchorageComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxImage select = sender as ComboBoxImage;
			switch (select.SelectedIndex)
			{
			case 0:
				base.ThisData.Anchors.Bolts.arrangement = FootBoltsParams.BoltsArrangement._2vert;
				base.DFM.SetDataBase(this.nVEditBox, 2.0);
				base.DFM.SetDataBase(this.nHEditBox, 1.0);
				break;
			case 1:
				base.ThisData.Anchors.Bolts.arrangement = FootBoltsParams.BoltsArrangement._2hor;
				base.DFM.SetDataBase(this.nVEditBox, 1.0);
				base.DFM.SetDataBase(this.nHEditBox, 2.0);
				break;
			case 2:
				base.ThisData.Anchors.Bolts.arrangement = FootBoltsParams.BoltsArrangement._4comb;
				base.DFM.SetDataBase(this.nVEditBox, 2.0);
				base.DFM.SetDataBase(this.nHEditBox, 2.0);
				break;
			}
			this.SetProperPicture();
			base.Query("Query Proper Controls", Array.Empty<object>());
		}

		/// <summary>
		/// Anchor type handler: maps the combo position back to anchor type and plate shape as in
		/// AnchorTypeComboInitialize, then for code 508 in a Robot context reloads the bolt data
		/// for that type and refills the diameter list, and finally refreshes the picture and
		/// control states.
		/// </summary>
		private void TypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxImage app = sender as ComboBoxImage;
			switch (app.SelectedIndex)
			{
			case 0:
				base.ThisData.Anchors.Type = AnchorParams.AnchorType.plate;
				base.ThisData.Anchors.AnchorPlate.type = AnchorPlateParams.AnchorPlateType.rect;
				break;
			case 1:
				base.ThisData.Anchors.Type = AnchorParams.AnchorType.rod;
				break;
			case 2:
				base.ThisData.Anchors.Type = AnchorParams.AnchorType.plate;
				base.ThisData.Anchors.AnchorPlate.type = AnchorPlateParams.AnchorPlateType.tube;
				break;
			// Position 3 means pin for code 515 or 514 and simple for codes 508, 523, 524, 526 and
			// 527; for any other code the type is left unchanged.
			case 3:
				if ((int)base.ThisData.Global.code == 515 || (int)base.ThisData.Global.code == 514)
				{
					base.ThisData.Anchors.Type = AnchorParams.AnchorType.pin;
				}
				if ((int)base.ThisData.Global.code == 508 || (int)base.ThisData.Global.code == 523 || (int)base.ThisData.Global.code == 526 || (int)base.ThisData.Global.code == 527 || (int)base.ThisData.Global.code == 524)
				{
					base.ThisData.Anchors.Type = AnchorParams.AnchorType.simple;
				}
				break;
			case 4:
				base.ThisData.Anchors.Type = AnchorParams.AnchorType.simple;
				break;
			}
			// LoadAnchorBolts gets the position plus one, so a tube plate at position 2 loads set
			// 3; SetDialog_Robot uses 0 for codes other than 508.
			if (base.ThisMainExtension.IsRobotContext && (int)base.ThisData.Global.code == 508)
			{
				base.ThisMainExtension.RobotFactory.LoadAnchorBolts(app.SelectedIndex + 1);
				// The current diameter text is kept across the reload: if the new list lacks it,
				// it is appended and reselected. Example: new list {d1, d2} with d3 shown becomes
				// {d1, d2, d3} with d3 selected.
				string selectedDiameter = this.DiameterComboBox.Text;
				this.DiameterComboBox.Items.Clear();
				if (base.ThisData.Global.availableAnchorBoltDiameters.Length > 0)
				{
					this.DiameterComboBox.Items.AddRange(base.ThisData.Global.availableAnchorBoltDiameters);
				}
				else
				{
					this.DiameterComboBox.Items.Add(selectedDiameter);
				}
				this.DiameterComboBox.SelectedItem = selectedDiameter;
				if (this.DiameterComboBox.SelectedIndex < 0)
				{
					this.DiameterComboBox.Items.Add(selectedDiameter);
					this.DiameterComboBox.SelectedItem = selectedDiameter;
				}
			}
			this.SetProperPicture();
			base.Query("Query Proper Controls", Array.Empty<object>());
		}

		/// <summary>
		/// Keeps a tube plate's length equal to its width by copying the width text whenever it
		/// changes.
		/// </summary>
		private void bpEditBox_TextChanged(object sender, EventArgs e)
		{
			if (base.ThisData.Anchors.Type == AnchorParams.AnchorType.plate && base.ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.tube)
			{
				this.lpEditBox.Text = this.bpEditBox.Text;
			}
		}

		/// <summary>
		/// Lets other code write a value, in base units, into mEditBox; it is read back by
		/// SetData_Robot for pinned bases with code 515 or 514.
		/// </summary>
		public void Set_m(double m)
		{
			base.DFM.SetDataBase(this.mEditBox, m);
		}

		/// <summary>
		/// Rebuilds both image combos, the picture and the control states from ThisData, and does
		/// nothing while no data object is attached.
		/// </summary>
		public void RefreshControls()
		{
			if (base.ThisData == null)
			{
				return;
			}
			this.AnchorTypeComboInitialize();
			this.AnchorageTypeComboInitialize();
			this.SetProperPicture();
			base.Query("Query Proper Controls", Array.Empty<object>());
		}

		/// <summary>
		/// Diameter handler: copies the tabulated bolt dimension at the selected position into the
		/// hole diameter and shows that value plus 0.02 interface length units in d0EditBox.
		/// Example: with interface lengths in metres, a dimension of 0.016 shows as 0.036, and
		/// SetData later stores the box value.
		/// </summary>
		private void DiameterComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Autodesk.REX.Framework.EUnitType unit = Autodesk.REX.Framework.EUnitType.UT_Length;
			ComboBox cBox = sender as ComboBox;
			if (cBox == null)
			{
				return;
			}
			// The margin is converted from interface units to base units so it can be added to a
			// base value.
			double dis = base.ThisExtension.Units.BaseFromInterface(0.02, unit);
			int index = cBox.SelectedIndex;
			// Positions beyond the dimension table, or no selection (-1), leave the hole diameter
			// unchanged; this matters when the list has extra entries appended for an unlisted
			// diameter.
			if (index >= base.ThisData.Global.availableDimensionsBolts.Length)
			{
				return;
			}
			if (index < 0)
			{
				return;
			}
			base.ThisData.Plates.Down.diameter_d0 = base.ThisData.Global.availableDimensionsBolts[index];
			base.DFM.SetDataBase(this.d0EditBox, base.ThisData.Plates.Down.diameter_d0 + dis);
		}

		/// <summary>
		/// Reads the row count and refits vecSpacingV to the number of spacings it needs, keeping
		/// existing values by position and filling new ones, then shows the list in eVEditBox. For
		/// a non-fixed base the vector is cleared and left empty.
		/// </summary>
		private void UpdateRows()
		{
			bool fixedBase = base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED;
			REXDFM dfm = base.ThisExtension.DFM;
			int rows = (int)dfm.GetDataBase(this.nVEditBox);
			base.ThisData.Anchors.Bolts.rows = rows;
			// Fill value for new entries when nothing is stored: 2.5 times the bolt diameter, e.g.
			// 0.02 gives 0.05.
			double defaultSpacing = 2.5 * base.ThisData.Anchors.Bolts.diameter;
			// The old values are copied out before the vector is cleared, because the loop below
			// refills it from that copy.
			double[] vals = new double[base.ThisData.Anchors.Bolts.vecSpacingV.Count];
			base.ThisData.Anchors.Bolts.vecSpacingV.CopyTo(vals);
			base.ThisData.Anchors.Bolts.vecSpacingV.Clear();
			if (fixedBase)
			{
				int spacingCount = 0;
				// Number of spacings: rows minus one for 1 or 2 rows; above that, half the rows
				// rounded down for an odd count, so 5 rows give 2 and 4 rows give 2.
				if (rows > 2)
				{
					if (rows % 2 == 1)
					{
						spacingCount = (rows - 1) / 2;
					}
					else
					{
						spacingCount = rows / 2;
					}
				}
				else
				{
					spacingCount = rows - 1;
				}
				for (int i = 0; i < spacingCount; i++)
				{
					// Entries past the stored ones repeat the value just before them. Example:
					// stored {0.10} and 3 spacings give {0.10, 0.10, 0.10}; with nothing stored
					// every entry is 2.5 times the diameter.
					if (i != 0 && i - 1 < vals.Length)
					{
						defaultSpacing = vals[i - 1];
					}
					base.ThisData.Anchors.Bolts.vecSpacingV.Add((i < vals.Length) ? vals[i] : defaultSpacing);
				}
				dfm.SetComplexDataBase(this.eVEditBox, base.ThisData.Anchors.Bolts.vecSpacingV);
			}
		}

		/// <summary>
		/// Same refit as UpdateRows for columns, vecSpacingH and eHEditBox.
		/// </summary>
		private void UpdateCols()
		{
			bool fixedBase = base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED;
			REXDFM dfm = base.ThisExtension.DFM;
			int cols = (int)dfm.GetDataBase(this.nHEditBox);
			base.ThisData.Anchors.Bolts.cols = cols;
			double defaultSpacing = 2.5 * base.ThisData.Anchors.Bolts.diameter;
			double[] vals = new double[base.ThisData.Anchors.Bolts.vecSpacingH.Count];
			base.ThisData.Anchors.Bolts.vecSpacingH.CopyTo(vals);
			base.ThisData.Anchors.Bolts.vecSpacingH.Clear();
			if (fixedBase)
			{
				int spacingCount = 0;
				// Column spacings use the same count rule: 1 or 2 columns give one less, 6 columns
				// give 3, 7 give 3.
				if (cols > 2)
				{
					if (cols % 2 == 1)
					{
						spacingCount = (cols - 1) / 2;
					}
					else
					{
						spacingCount = cols / 2;
					}
				}
				else
				{
					spacingCount = cols - 1;
				}
				for (int i = 0; i < spacingCount; i++)
				{
					if (i != 0 && i - 1 < vals.Length)
					{
						defaultSpacing = vals[i - 1];
					}
					base.ThisData.Anchors.Bolts.vecSpacingH.Add((i < vals.Length) ? vals[i] : defaultSpacing);
				}
				dfm.SetComplexDataBase(this.eHEditBox, base.ThisData.Anchors.Bolts.vecSpacingH);
			}
		}

		/// <summary>
		/// Leaving the row count box refits the vertical spacing list to the new count.
		/// </summary>
		private void nVEditBox_Leave(object sender, EventArgs e)
		{
			this.UpdateRows();
		}

		/// <summary>
		/// Leaving the column count box refits the horizontal spacing list to the new count.
		/// </summary>
		private void nHEditBox_Leave(object sender, EventArgs e)
		{
			this.UpdateCols();
		}

		/// <summary>
		/// Also handles leaving eVEditBox. For a fixed base it stores the flag and rebuilds
		/// vecSpacingV from the box text, one entry per spacing the stored row count needs: all
		/// equal to the first typed value when checked, otherwise the typed values with the last
		/// one repeated.
		/// </summary>
		private void vertEqualSpacCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
			{
				base.ThisData.Anchors.Bolts.equalVertSpacing = this.vertEqualSpacCheckBox.Checked;
				REXDFM dfm = base.ThisExtension.DFM;
				List<double> vals = new List<double>();
				vals = dfm.GetComplexDataBase(this.eVEditBox);
				// An empty box gets the stored vector back instead, which also keeps vals[0] below
				// from failing.
				if (vals.Count == 0)
				{
					dfm.SetComplexDataBase(this.eVEditBox, base.ThisData.Anchors.Bolts.vecSpacingV);
					return;
				}
				double spacing = vals[0];
				double tempSpacing = 0.0;
				base.ThisData.Anchors.Bolts.vecSpacingV.Clear();
				int rows = base.ThisData.Anchors.Bolts.rows;
				int spacingCount = 0;
				if (rows > 2)
				{
					if (rows % 2 == 1)
					{
						spacingCount = (rows - 1) / 2;
					}
					else
					{
						spacingCount = rows / 2;
					}
				}
				else
				{
					spacingCount = rows - 1;
				}
				// Example: typed {0.10, 0.20} with 7 rows (3 spacings) gives {0.10, 0.10, 0.10}
				// when checked and {0.10, 0.20, 0.20} when not.
				for (int i = 0; i < spacingCount; i++)
				{
					tempSpacing = ((i > vals.Count - 1) ? vals[vals.Count - 1] : vals[i]);
					base.ThisData.Anchors.Bolts.vecSpacingV.Add(this.vertEqualSpacCheckBox.Checked ? spacing : tempSpacing);
				}
				dfm.SetComplexDataBase(this.eVEditBox, base.ThisData.Anchors.Bolts.vecSpacingV);
			}
		}

		/// <summary>
		/// Horizontal counterpart, also attached to leaving eHEditBox: rebuilds vecSpacingH from
		/// the box text and the stored column count with the same equal-or-repeat rule.
		/// </summary>
		private void horEqualSpacCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (base.ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
			{
				base.ThisData.Anchors.Bolts.equalHorSpacing = this.horEqualSpacCheckBox.Checked;
				REXDFM dfm = base.ThisExtension.DFM;
				List<double> vals = new List<double>();
				vals = dfm.GetComplexDataBase(this.eHEditBox);
				// An empty box shows the stored horizontal vector again and keeps it unchanged.
				if (vals.Count == 0)
				{
					dfm.SetComplexDataBase(this.eHEditBox, base.ThisData.Anchors.Bolts.vecSpacingH);
					return;
				}
				double spacing = vals[0];
				double tempSpacing = 0.0;
				base.ThisData.Anchors.Bolts.vecSpacingH.Clear();
				int spacingCount = 0;
				int cols = base.ThisData.Anchors.Bolts.cols;
				if (cols > 2)
				{
					if (cols % 2 == 1)
					{
						spacingCount = (cols - 1) / 2;
					}
					else
					{
						spacingCount = cols / 2;
					}
				}
				else
				{
					spacingCount = cols - 1;
				}
				// Example: typed {0.08} with 4 columns (2 spacings) gives {0.08, 0.08} whether
				// checked or not, since the single value is repeated.
				for (int i = 0; i < spacingCount; i++)
				{
					tempSpacing = ((i > vals.Count - 1) ? vals[vals.Count - 1] : vals[i]);
					base.ThisData.Anchors.Bolts.vecSpacingH.Add(this.horEqualSpacCheckBox.Checked ? spacing : tempSpacing);
				}
				dfm.SetComplexDataBase(this.eHEditBox, base.ThisData.Anchors.Bolts.vecSpacingH);
			}
		}

		/// <summary>
		/// Disposes the component container, which owns both image lists, before the base class
		/// disposes the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out all controls from the resource file and wires the handlers: the
		/// arrangement and type combos, the diameter combo, the two checkboxes, leaving the count
		/// boxes (UpdateRows, UpdateCols), leaving the spacing boxes (the checkbox handlers) and
		/// width changes of bpEditBox. The count boxes remember their last correct value, and the
		/// spacing boxes start in list mode with a 0.01 rounding increment, which the set-dialog
		/// methods adjust per base type.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UsrCtrlAnchorage));
			this.AnchorGroupBox = new GroupBox();
			this.anchoragePanel = new Panel();
			this.d0EditBox = new REXEditBox();
			this.d0IndexLabel = new REXIndexLabel();
			this.label12 = new Label();
			this.label11 = new Label();
			this.groupBox2 = new GroupBox();
			this.comboBox2 = new ComboBox();
			this.tppEditBox = new REXEditBox();
			this.bppEditBox = new REXEditBox();
			this.lppEditBox = new REXEditBox();
			this.rexIndexLabel7 = new REXIndexLabel();
			this.rexIndexLabel8 = new REXIndexLabel();
			this.rexIndexLabel9 = new REXIndexLabel();
			this.label10 = new Label();
			this.label9 = new Label();
			this.label8 = new Label();
			this.label7 = new Label();
			this.groupBox1 = new GroupBox();
			this.comboBox1 = new ComboBox();
			this.tpEditBox = new REXEditBox();
			this.bpEditBox = new REXEditBox();
			this.lpEditBox = new REXEditBox();
			this.rexIndexLabel4 = new REXIndexLabel();
			this.rexIndexLabel5 = new REXIndexLabel();
			this.lpIndexLabel = new REXIndexLabel();
			this.TypeLabel = new Label();
			this.ClassMaterComboBox = new ComboBox();
			this.DiameterComboBox = new ComboBox();
			this.ClassMaterLabel = new Label();
			this.DimaeterLabel = new Label();
			this.L4EditBox = new REXEditBox();
			this.L3EditBox = new REXEditBox();
			this.L2EditBox = new REXEditBox();
			this.L1EditBox = new REXEditBox();
			this.L4IndexLabel = new REXIndexLabel();
			this.L3IndexLabel = new REXIndexLabel();
			this.L2IndexLabel = new REXIndexLabel();
			this.L1IndexLabel = new REXIndexLabel();
			this.TypeComboBoxImage = new ComboBoxImage();
			this.SpacesGroupBox = new GroupBox();
			this.eHIndexLabelHelp = new REXIndexLabel();
			this.ShearPlaneGroupBox = new GroupBox();
			this.ThreadedRadioButton = new RadioButton();
			this.UnthreadedRadioButton = new RadioButton();
			this.eHIndexLabel = new REXIndexLabel();
			this.eVIndexLabel = new REXIndexLabel();
			this.horEqualSpacCheckBox = new CheckBox();
			this.vertEqualSpacCheckBox = new CheckBox();
			this.mIndexLabel = new REXIndexLabel();
			this.eHLabel = new Label();
			this.nHIndexLabel = new REXIndexLabel();
			this.nVIndexLabel = new REXIndexLabel();
			this.mLabel = new Label();
			this.mEditBox = new REXEditBox();
			this.arrangeLabel = new Label();
			this.nHEditBox = new REXEditBox();
			this.nVEditBox = new REXEditBox();
			this.eVLabel = new Label();
			this.nHLabel = new Label();
			this.nVlabel = new Label();
			this.eHEditBox = new REXEditBox();
			this.eVEditBox = new REXEditBox();
			this.arrangeComboBoxImage = new ComboBoxImage();
			this.AnchorTypeImageList = new ImageList(this.components);
			this.AnchorageImageList = new ImageList(this.components);
			this.LineSpacePosFixed = new PictureBox();
			this.LineEditPosPinned = new PictureBox();
			this.LineValPosPinned = new PictureBox();
			this.LineTittlePosPinned = new PictureBox();
			this.LineValPosFixed = new PictureBox();
			this.LineEditPosFixed = new PictureBox();
			this.LineTittlePosFixed = new PictureBox();
			this.arrangePictureBox = new REXPictureBox();
			this.rectSpaceEditSizeFixed = new PictureBox();
			this.pictureBox = new REXPictureBox();
			this.AnchorGroupBox.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SpacesGroupBox.SuspendLayout();
			this.ShearPlaneGroupBox.SuspendLayout();
			((ISupportInitialize)this.LineSpacePosFixed).BeginInit();
			((ISupportInitialize)this.LineEditPosPinned).BeginInit();
			((ISupportInitialize)this.LineValPosPinned).BeginInit();
			((ISupportInitialize)this.LineTittlePosPinned).BeginInit();
			((ISupportInitialize)this.LineValPosFixed).BeginInit();
			((ISupportInitialize)this.LineEditPosFixed).BeginInit();
			((ISupportInitialize)this.LineTittlePosFixed).BeginInit();
			((ISupportInitialize)this.arrangePictureBox).BeginInit();
			((ISupportInitialize)this.rectSpaceEditSizeFixed).BeginInit();
			((ISupportInitialize)this.pictureBox).BeginInit();
			base.SuspendLayout();
			this.AnchorGroupBox.Controls.Add(this.anchoragePanel);
			this.AnchorGroupBox.Controls.Add(this.d0EditBox);
			this.AnchorGroupBox.Controls.Add(this.d0IndexLabel);
			this.AnchorGroupBox.Controls.Add(this.label12);
			this.AnchorGroupBox.Controls.Add(this.label11);
			this.AnchorGroupBox.Controls.Add(this.groupBox2);
			this.AnchorGroupBox.Controls.Add(this.label10);
			this.AnchorGroupBox.Controls.Add(this.label9);
			this.AnchorGroupBox.Controls.Add(this.label8);
			this.AnchorGroupBox.Controls.Add(this.label7);
			this.AnchorGroupBox.Controls.Add(this.groupBox1);
			this.AnchorGroupBox.Controls.Add(this.TypeLabel);
			this.AnchorGroupBox.Controls.Add(this.ClassMaterComboBox);
			this.AnchorGroupBox.Controls.Add(this.DiameterComboBox);
			this.AnchorGroupBox.Controls.Add(this.ClassMaterLabel);
			this.AnchorGroupBox.Controls.Add(this.DimaeterLabel);
			this.AnchorGroupBox.Controls.Add(this.L4EditBox);
			this.AnchorGroupBox.Controls.Add(this.L3EditBox);
			this.AnchorGroupBox.Controls.Add(this.L2EditBox);
			this.AnchorGroupBox.Controls.Add(this.L1EditBox);
			this.AnchorGroupBox.Controls.Add(this.L4IndexLabel);
			this.AnchorGroupBox.Controls.Add(this.L3IndexLabel);
			this.AnchorGroupBox.Controls.Add(this.L2IndexLabel);
			this.AnchorGroupBox.Controls.Add(this.L1IndexLabel);
			this.AnchorGroupBox.Controls.Add(this.TypeComboBoxImage);
			resources.ApplyResources(this.AnchorGroupBox, "AnchorGroupBox");
			this.AnchorGroupBox.Name = "AnchorGroupBox";
			this.AnchorGroupBox.TabStop = false;
			resources.ApplyResources(this.anchoragePanel, "anchoragePanel");
			this.anchoragePanel.Name = "anchoragePanel";
			this.d0EditBox.BackColor = SystemColors.Window;
			this.d0EditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.d0EditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.d0EditBox.ColorBackgroundStandard = SystemColors.Control;
			this.d0EditBox.Complex = false;
			this.d0EditBox.ComplexSeparator = ",";
			this.d0EditBox.ComplexSpaceSeparator = false;
			this.d0EditBox.ComplexUnitOnEnd = false;
			this.d0EditBox.CorrectValue = "";
			this.d0EditBox.DataType = EControlType.FT_Double;
			this.d0EditBox.Epsilon = 0.0;
			this.d0EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.d0EditBox, "d0EditBox");
			this.d0EditBox.MaxTokens = 0;
			this.d0EditBox.MinTokens = 0;
			this.d0EditBox.Name = "d0EditBox";
			this.d0EditBox.OnDisableAction = EOnDisable.Reset;
			this.d0EditBox.OriginalTextOnEnter = false;
			this.d0EditBox.RangeMax = 0.0;
			this.d0EditBox.RangeMin = 0.0;
			this.d0EditBox.RememberCorrect = false;
			this.d0EditBox.RoundingFractional = EFractialRound.Up;
			this.d0EditBox.RoundingIncrement = 1E-08;
			this.d0EditBox.Separator = ".";
			resources.ApplyResources(this.d0IndexLabel, "d0IndexLabel");
			this.d0IndexLabel.IndexCoeff = 0.9;
			this.d0IndexLabel.LeftAlign = false;
			this.d0IndexLabel.Name = "d0IndexLabel";
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.groupBox2.Controls.Add(this.comboBox2);
			this.groupBox2.Controls.Add(this.tppEditBox);
			this.groupBox2.Controls.Add(this.bppEditBox);
			this.groupBox2.Controls.Add(this.lppEditBox);
			this.groupBox2.Controls.Add(this.rexIndexLabel7);
			this.groupBox2.Controls.Add(this.rexIndexLabel8);
			this.groupBox2.Controls.Add(this.rexIndexLabel9);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox2, "comboBox2");
			this.comboBox2.Name = "comboBox2";
			this.tppEditBox.BackColor = SystemColors.Window;
			this.tppEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.tppEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.tppEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.tppEditBox.Complex = false;
			this.tppEditBox.ComplexSeparator = ",";
			this.tppEditBox.ComplexSpaceSeparator = false;
			this.tppEditBox.ComplexUnitOnEnd = false;
			this.tppEditBox.CorrectValue = "";
			this.tppEditBox.DataType = EControlType.FT_Double;
			this.tppEditBox.Epsilon = 0.0;
			this.tppEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.tppEditBox, "tppEditBox");
			this.tppEditBox.MaxTokens = 0;
			this.tppEditBox.MinTokens = 0;
			this.tppEditBox.Name = "tppEditBox";
			this.tppEditBox.OnDisableAction = EOnDisable.Reset;
			this.tppEditBox.OriginalTextOnEnter = false;
			this.tppEditBox.RangeMax = 0.0;
			this.tppEditBox.RangeMin = 0.0;
			this.tppEditBox.RememberCorrect = false;
			this.tppEditBox.RoundingFractional = EFractialRound.Up;
			this.tppEditBox.RoundingIncrement = 1E-08;
			this.tppEditBox.Separator = ".";
			this.bppEditBox.BackColor = SystemColors.Window;
			this.bppEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.bppEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.bppEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.bppEditBox.Complex = false;
			this.bppEditBox.ComplexSeparator = ",";
			this.bppEditBox.ComplexSpaceSeparator = false;
			this.bppEditBox.ComplexUnitOnEnd = false;
			this.bppEditBox.CorrectValue = "";
			this.bppEditBox.DataType = EControlType.FT_Double;
			this.bppEditBox.Epsilon = 0.0;
			this.bppEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.bppEditBox, "bppEditBox");
			this.bppEditBox.MaxTokens = 0;
			this.bppEditBox.MinTokens = 0;
			this.bppEditBox.Name = "bppEditBox";
			this.bppEditBox.OnDisableAction = EOnDisable.Reset;
			this.bppEditBox.OriginalTextOnEnter = false;
			this.bppEditBox.RangeMax = 0.0;
			this.bppEditBox.RangeMin = 0.0;
			this.bppEditBox.RememberCorrect = false;
			this.bppEditBox.RoundingFractional = EFractialRound.Up;
			this.bppEditBox.RoundingIncrement = 1E-08;
			this.bppEditBox.Separator = ".";
			this.lppEditBox.BackColor = SystemColors.Window;
			this.lppEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.lppEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.lppEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.lppEditBox.Complex = false;
			this.lppEditBox.ComplexSeparator = ",";
			this.lppEditBox.ComplexSpaceSeparator = false;
			this.lppEditBox.ComplexUnitOnEnd = false;
			this.lppEditBox.CorrectValue = "";
			this.lppEditBox.DataType = EControlType.FT_Double;
			this.lppEditBox.Epsilon = 0.0;
			this.lppEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.lppEditBox, "lppEditBox");
			this.lppEditBox.MaxTokens = 0;
			this.lppEditBox.MinTokens = 0;
			this.lppEditBox.Name = "lppEditBox";
			this.lppEditBox.OnDisableAction = EOnDisable.Reset;
			this.lppEditBox.OriginalTextOnEnter = false;
			this.lppEditBox.RangeMax = 0.0;
			this.lppEditBox.RangeMin = 0.0;
			this.lppEditBox.RememberCorrect = false;
			this.lppEditBox.RoundingFractional = EFractialRound.Up;
			this.lppEditBox.RoundingIncrement = 1E-08;
			this.lppEditBox.Separator = ".";
			resources.ApplyResources(this.rexIndexLabel7, "rexIndexLabel7");
			this.rexIndexLabel7.IndexCoeff = 0.9;
			this.rexIndexLabel7.LeftAlign = false;
			this.rexIndexLabel7.Name = "rexIndexLabel7";
			resources.ApplyResources(this.rexIndexLabel8, "rexIndexLabel8");
			this.rexIndexLabel8.IndexCoeff = 0.9;
			this.rexIndexLabel8.LeftAlign = false;
			this.rexIndexLabel8.Name = "rexIndexLabel8";
			resources.ApplyResources(this.rexIndexLabel9, "rexIndexLabel9");
			this.rexIndexLabel9.IndexCoeff = 0.9;
			this.rexIndexLabel9.LeftAlign = false;
			this.rexIndexLabel9.Name = "rexIndexLabel9";
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.tpEditBox);
			this.groupBox1.Controls.Add(this.bpEditBox);
			this.groupBox1.Controls.Add(this.lpEditBox);
			this.groupBox1.Controls.Add(this.rexIndexLabel4);
			this.groupBox1.Controls.Add(this.rexIndexLabel5);
			this.groupBox1.Controls.Add(this.lpIndexLabel);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox1, "comboBox1");
			this.comboBox1.Name = "comboBox1";
			this.tpEditBox.BackColor = SystemColors.Window;
			this.tpEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.tpEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.tpEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.tpEditBox.Complex = false;
			this.tpEditBox.ComplexSeparator = ",";
			this.tpEditBox.ComplexSpaceSeparator = false;
			this.tpEditBox.ComplexUnitOnEnd = false;
			this.tpEditBox.CorrectValue = "";
			this.tpEditBox.DataType = EControlType.FT_Double;
			this.tpEditBox.Epsilon = 0.0;
			this.tpEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.tpEditBox, "tpEditBox");
			this.tpEditBox.MaxTokens = 0;
			this.tpEditBox.MinTokens = 0;
			this.tpEditBox.Name = "tpEditBox";
			this.tpEditBox.OnDisableAction = EOnDisable.Reset;
			this.tpEditBox.OriginalTextOnEnter = false;
			this.tpEditBox.RangeMax = 0.0;
			this.tpEditBox.RangeMin = 0.0;
			this.tpEditBox.RememberCorrect = false;
			this.tpEditBox.RoundingFractional = EFractialRound.Up;
			this.tpEditBox.RoundingIncrement = 1E-08;
			this.tpEditBox.Separator = ".";
			this.bpEditBox.BackColor = SystemColors.Window;
			this.bpEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.bpEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.bpEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.bpEditBox.Complex = false;
			this.bpEditBox.ComplexSeparator = ",";
			this.bpEditBox.ComplexSpaceSeparator = false;
			this.bpEditBox.ComplexUnitOnEnd = false;
			this.bpEditBox.CorrectValue = "";
			this.bpEditBox.DataType = EControlType.FT_Double;
			this.bpEditBox.Epsilon = 0.0;
			this.bpEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.bpEditBox, "bpEditBox");
			this.bpEditBox.MaxTokens = 0;
			this.bpEditBox.MinTokens = 0;
			this.bpEditBox.Name = "bpEditBox";
			this.bpEditBox.OnDisableAction = EOnDisable.Reset;
			this.bpEditBox.OriginalTextOnEnter = false;
			this.bpEditBox.RangeMax = 0.0;
			this.bpEditBox.RangeMin = 0.0;
			this.bpEditBox.RememberCorrect = false;
			this.bpEditBox.RoundingFractional = EFractialRound.Up;
			this.bpEditBox.RoundingIncrement = 1E-08;
			this.bpEditBox.Separator = ".";
			this.bpEditBox.TextChanged += this.bpEditBox_TextChanged;
			this.lpEditBox.BackColor = SystemColors.Window;
			this.lpEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.lpEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.lpEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.lpEditBox.Complex = false;
			this.lpEditBox.ComplexSeparator = ",";
			this.lpEditBox.ComplexSpaceSeparator = false;
			this.lpEditBox.ComplexUnitOnEnd = false;
			this.lpEditBox.CorrectValue = "";
			this.lpEditBox.DataType = EControlType.FT_Double;
			this.lpEditBox.Epsilon = 0.0;
			this.lpEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.lpEditBox, "lpEditBox");
			this.lpEditBox.MaxTokens = 0;
			this.lpEditBox.MinTokens = 0;
			this.lpEditBox.Name = "lpEditBox";
			this.lpEditBox.OnDisableAction = EOnDisable.Reset;
			this.lpEditBox.OriginalTextOnEnter = false;
			this.lpEditBox.RangeMax = 0.0;
			this.lpEditBox.RangeMin = 0.0;
			this.lpEditBox.RememberCorrect = false;
			this.lpEditBox.RoundingFractional = EFractialRound.Up;
			this.lpEditBox.RoundingIncrement = 1E-08;
			this.lpEditBox.Separator = ".";
			resources.ApplyResources(this.rexIndexLabel4, "rexIndexLabel4");
			this.rexIndexLabel4.IndexCoeff = 0.9;
			this.rexIndexLabel4.LeftAlign = false;
			this.rexIndexLabel4.Name = "rexIndexLabel4";
			resources.ApplyResources(this.rexIndexLabel5, "rexIndexLabel5");
			this.rexIndexLabel5.IndexCoeff = 0.9;
			this.rexIndexLabel5.LeftAlign = false;
			this.rexIndexLabel5.Name = "rexIndexLabel5";
			resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
			this.lpIndexLabel.IndexCoeff = 0.9;
			this.lpIndexLabel.LeftAlign = false;
			this.lpIndexLabel.Name = "lpIndexLabel";
			resources.ApplyResources(this.TypeLabel, "TypeLabel");
			this.TypeLabel.Name = "TypeLabel";
			this.ClassMaterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ClassMaterComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.ClassMaterComboBox, "ClassMaterComboBox");
			this.ClassMaterComboBox.Name = "ClassMaterComboBox";
			this.DiameterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DiameterComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.DiameterComboBox, "DiameterComboBox");
			this.DiameterComboBox.Name = "DiameterComboBox";
			this.DiameterComboBox.SelectedIndexChanged += this.DiameterComboBox_SelectedIndexChanged;
			resources.ApplyResources(this.ClassMaterLabel, "ClassMaterLabel");
			this.ClassMaterLabel.Name = "ClassMaterLabel";
			resources.ApplyResources(this.DimaeterLabel, "DimaeterLabel");
			this.DimaeterLabel.BackColor = SystemColors.Control;
			this.DimaeterLabel.Name = "DimaeterLabel";
			this.L4EditBox.BackColor = SystemColors.Window;
			this.L4EditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.L4EditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.L4EditBox.ColorBackgroundStandard = SystemColors.Control;
			this.L4EditBox.Complex = false;
			this.L4EditBox.ComplexSeparator = ",";
			this.L4EditBox.ComplexSpaceSeparator = false;
			this.L4EditBox.ComplexUnitOnEnd = false;
			this.L4EditBox.CorrectValue = "";
			this.L4EditBox.DataType = EControlType.FT_Double;
			this.L4EditBox.Epsilon = 0.0;
			this.L4EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.L4EditBox, "L4EditBox");
			this.L4EditBox.MaxTokens = 0;
			this.L4EditBox.MinTokens = 0;
			this.L4EditBox.Name = "L4EditBox";
			this.L4EditBox.OnDisableAction = EOnDisable.Reset;
			this.L4EditBox.OriginalTextOnEnter = false;
			this.L4EditBox.RangeMax = 0.0;
			this.L4EditBox.RangeMin = 0.0;
			this.L4EditBox.RememberCorrect = false;
			this.L4EditBox.RoundingFractional = EFractialRound.Up;
			this.L4EditBox.RoundingIncrement = 1E-08;
			this.L4EditBox.Separator = ".";
			this.L3EditBox.BackColor = SystemColors.Window;
			this.L3EditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.L3EditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.L3EditBox.ColorBackgroundStandard = SystemColors.Control;
			this.L3EditBox.Complex = false;
			this.L3EditBox.ComplexSeparator = ",";
			this.L3EditBox.ComplexSpaceSeparator = false;
			this.L3EditBox.ComplexUnitOnEnd = false;
			this.L3EditBox.CorrectValue = "";
			this.L3EditBox.DataType = EControlType.FT_Double;
			this.L3EditBox.Epsilon = 0.0;
			this.L3EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.L3EditBox, "L3EditBox");
			this.L3EditBox.MaxTokens = 0;
			this.L3EditBox.MinTokens = 0;
			this.L3EditBox.Name = "L3EditBox";
			this.L3EditBox.OnDisableAction = EOnDisable.Reset;
			this.L3EditBox.OriginalTextOnEnter = false;
			this.L3EditBox.RangeMax = 0.0;
			this.L3EditBox.RangeMin = 0.0;
			this.L3EditBox.RememberCorrect = false;
			this.L3EditBox.RoundingFractional = EFractialRound.Up;
			this.L3EditBox.RoundingIncrement = 1E-08;
			this.L3EditBox.Separator = ".";
			this.L2EditBox.BackColor = SystemColors.Window;
			this.L2EditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.L2EditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.L2EditBox.ColorBackgroundStandard = SystemColors.Control;
			this.L2EditBox.Complex = false;
			this.L2EditBox.ComplexSeparator = ",";
			this.L2EditBox.ComplexSpaceSeparator = false;
			this.L2EditBox.ComplexUnitOnEnd = false;
			this.L2EditBox.CorrectValue = "";
			this.L2EditBox.DataType = EControlType.FT_Double;
			this.L2EditBox.Epsilon = 0.0;
			this.L2EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.L2EditBox, "L2EditBox");
			this.L2EditBox.MaxTokens = 0;
			this.L2EditBox.MinTokens = 0;
			this.L2EditBox.Name = "L2EditBox";
			this.L2EditBox.OnDisableAction = EOnDisable.Reset;
			this.L2EditBox.OriginalTextOnEnter = false;
			this.L2EditBox.RangeMax = 0.0;
			this.L2EditBox.RangeMin = 0.0;
			this.L2EditBox.RememberCorrect = false;
			this.L2EditBox.RoundingFractional = EFractialRound.Up;
			this.L2EditBox.RoundingIncrement = 1E-08;
			this.L2EditBox.Separator = ".";
			this.L1EditBox.BackColor = SystemColors.Window;
			this.L1EditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.L1EditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.L1EditBox.ColorBackgroundStandard = SystemColors.Control;
			this.L1EditBox.Complex = false;
			this.L1EditBox.ComplexSeparator = ",";
			this.L1EditBox.ComplexSpaceSeparator = false;
			this.L1EditBox.ComplexUnitOnEnd = false;
			this.L1EditBox.CorrectValue = "";
			this.L1EditBox.DataType = EControlType.FT_Double;
			this.L1EditBox.Epsilon = 0.0;
			this.L1EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.L1EditBox, "L1EditBox");
			this.L1EditBox.MaxTokens = 0;
			this.L1EditBox.MinTokens = 0;
			this.L1EditBox.Name = "L1EditBox";
			this.L1EditBox.OnDisableAction = EOnDisable.Reset;
			this.L1EditBox.OriginalTextOnEnter = false;
			this.L1EditBox.RangeMax = 0.0;
			this.L1EditBox.RangeMin = 0.0;
			this.L1EditBox.RememberCorrect = false;
			this.L1EditBox.RoundingFractional = EFractialRound.Up;
			this.L1EditBox.RoundingIncrement = 1E-08;
			this.L1EditBox.Separator = ".";
			resources.ApplyResources(this.L4IndexLabel, "L4IndexLabel");
			this.L4IndexLabel.IndexCoeff = 0.9;
			this.L4IndexLabel.LeftAlign = false;
			this.L4IndexLabel.Name = "L4IndexLabel";
			resources.ApplyResources(this.L3IndexLabel, "L3IndexLabel");
			this.L3IndexLabel.IndexCoeff = 0.9;
			this.L3IndexLabel.LeftAlign = false;
			this.L3IndexLabel.Name = "L3IndexLabel";
			resources.ApplyResources(this.L2IndexLabel, "L2IndexLabel");
			this.L2IndexLabel.IndexCoeff = 0.9;
			this.L2IndexLabel.LeftAlign = false;
			this.L2IndexLabel.Name = "L2IndexLabel";
			resources.ApplyResources(this.L1IndexLabel, "L1IndexLabel");
			this.L1IndexLabel.IndexCoeff = 0.9;
			this.L1IndexLabel.LeftAlign = false;
			this.L1IndexLabel.Name = "L1IndexLabel";
			this.TypeComboBoxImage.DrawMode = DrawMode.OwnerDrawFixed;
			this.TypeComboBoxImage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.TypeComboBoxImage.FormattingEnabled = true;
			resources.ApplyResources(this.TypeComboBoxImage, "TypeComboBoxImage");
			this.TypeComboBoxImage.Name = "TypeComboBoxImage";
			this.TypeComboBoxImage.SelectedIndexChanged += this.TypeComboBoxImage_SelectedIndexChanged;
			this.SpacesGroupBox.Controls.Add(this.eHIndexLabelHelp);
			this.SpacesGroupBox.Controls.Add(this.ShearPlaneGroupBox);
			this.SpacesGroupBox.Controls.Add(this.LineSpacePosFixed);
			this.SpacesGroupBox.Controls.Add(this.LineEditPosPinned);
			this.SpacesGroupBox.Controls.Add(this.LineValPosPinned);
			this.SpacesGroupBox.Controls.Add(this.LineTittlePosPinned);
			this.SpacesGroupBox.Controls.Add(this.LineValPosFixed);
			this.SpacesGroupBox.Controls.Add(this.LineEditPosFixed);
			this.SpacesGroupBox.Controls.Add(this.LineTittlePosFixed);
			this.SpacesGroupBox.Controls.Add(this.eHIndexLabel);
			this.SpacesGroupBox.Controls.Add(this.eVIndexLabel);
			this.SpacesGroupBox.Controls.Add(this.horEqualSpacCheckBox);
			this.SpacesGroupBox.Controls.Add(this.vertEqualSpacCheckBox);
			this.SpacesGroupBox.Controls.Add(this.mIndexLabel);
			this.SpacesGroupBox.Controls.Add(this.arrangePictureBox);
			this.SpacesGroupBox.Controls.Add(this.eHLabel);
			this.SpacesGroupBox.Controls.Add(this.nHIndexLabel);
			this.SpacesGroupBox.Controls.Add(this.nVIndexLabel);
			this.SpacesGroupBox.Controls.Add(this.mLabel);
			this.SpacesGroupBox.Controls.Add(this.mEditBox);
			this.SpacesGroupBox.Controls.Add(this.arrangeLabel);
			this.SpacesGroupBox.Controls.Add(this.nHEditBox);
			this.SpacesGroupBox.Controls.Add(this.nVEditBox);
			this.SpacesGroupBox.Controls.Add(this.eVLabel);
			this.SpacesGroupBox.Controls.Add(this.nHLabel);
			this.SpacesGroupBox.Controls.Add(this.nVlabel);
			this.SpacesGroupBox.Controls.Add(this.eHEditBox);
			this.SpacesGroupBox.Controls.Add(this.rectSpaceEditSizeFixed);
			this.SpacesGroupBox.Controls.Add(this.eVEditBox);
			this.SpacesGroupBox.Controls.Add(this.arrangeComboBoxImage);
			resources.ApplyResources(this.SpacesGroupBox, "SpacesGroupBox");
			this.SpacesGroupBox.Name = "SpacesGroupBox";
			this.SpacesGroupBox.TabStop = false;
			resources.ApplyResources(this.eHIndexLabelHelp, "eHIndexLabelHelp");
			this.eHIndexLabelHelp.IndexCoeff = 0.9;
			this.eHIndexLabelHelp.LeftAlign = false;
			this.eHIndexLabelHelp.Name = "eHIndexLabelHelp";
			this.ShearPlaneGroupBox.Controls.Add(this.ThreadedRadioButton);
			this.ShearPlaneGroupBox.Controls.Add(this.UnthreadedRadioButton);
			resources.ApplyResources(this.ShearPlaneGroupBox, "ShearPlaneGroupBox");
			this.ShearPlaneGroupBox.Name = "ShearPlaneGroupBox";
			this.ShearPlaneGroupBox.TabStop = false;
			resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
			this.ThreadedRadioButton.Name = "ThreadedRadioButton";
			this.ThreadedRadioButton.TabStop = true;
			this.ThreadedRadioButton.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
			this.UnthreadedRadioButton.Name = "UnthreadedRadioButton";
			this.UnthreadedRadioButton.TabStop = true;
			this.UnthreadedRadioButton.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.eHIndexLabel, "eHIndexLabel");
			this.eHIndexLabel.IndexCoeff = 0.9;
			this.eHIndexLabel.LeftAlign = false;
			this.eHIndexLabel.Name = "eHIndexLabel";
			resources.ApplyResources(this.eVIndexLabel, "eVIndexLabel");
			this.eVIndexLabel.IndexCoeff = 0.9;
			this.eVIndexLabel.LeftAlign = false;
			this.eVIndexLabel.Name = "eVIndexLabel";
			resources.ApplyResources(this.horEqualSpacCheckBox, "horEqualSpacCheckBox");
			this.horEqualSpacCheckBox.Name = "horEqualSpacCheckBox";
			this.horEqualSpacCheckBox.UseVisualStyleBackColor = true;
			this.horEqualSpacCheckBox.CheckedChanged += this.horEqualSpacCheckBox_CheckedChanged;
			resources.ApplyResources(this.vertEqualSpacCheckBox, "vertEqualSpacCheckBox");
			this.vertEqualSpacCheckBox.Name = "vertEqualSpacCheckBox";
			this.vertEqualSpacCheckBox.UseVisualStyleBackColor = true;
			this.vertEqualSpacCheckBox.CheckedChanged += this.vertEqualSpacCheckBox_CheckedChanged;
			resources.ApplyResources(this.mIndexLabel, "mIndexLabel");
			this.mIndexLabel.IndexCoeff = 0.9;
			this.mIndexLabel.LeftAlign = false;
			this.mIndexLabel.Name = "mIndexLabel";
			resources.ApplyResources(this.eHLabel, "eHLabel");
			this.eHLabel.Name = "eHLabel";
			resources.ApplyResources(this.nHIndexLabel, "nHIndexLabel");
			this.nHIndexLabel.IndexCoeff = 0.9;
			this.nHIndexLabel.LeftAlign = false;
			this.nHIndexLabel.Name = "nHIndexLabel";
			resources.ApplyResources(this.nVIndexLabel, "nVIndexLabel");
			this.nVIndexLabel.IndexCoeff = 0.9;
			this.nVIndexLabel.LeftAlign = false;
			this.nVIndexLabel.Name = "nVIndexLabel";
			resources.ApplyResources(this.mLabel, "mLabel");
			this.mLabel.Name = "mLabel";
			this.mEditBox.BackColor = SystemColors.Window;
			this.mEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.mEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.mEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.mEditBox.Complex = false;
			this.mEditBox.ComplexSeparator = ",";
			this.mEditBox.ComplexSpaceSeparator = false;
			this.mEditBox.ComplexUnitOnEnd = false;
			this.mEditBox.CorrectValue = "";
			this.mEditBox.DataType = EControlType.FT_Double;
			this.mEditBox.Epsilon = 0.0;
			this.mEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.mEditBox, "mEditBox");
			this.mEditBox.MaxTokens = 0;
			this.mEditBox.MinTokens = 0;
			this.mEditBox.Name = "mEditBox";
			this.mEditBox.OnDisableAction = EOnDisable.Reset;
			this.mEditBox.OriginalTextOnEnter = false;
			this.mEditBox.RangeMax = 0.0;
			this.mEditBox.RangeMin = 0.0;
			this.mEditBox.RememberCorrect = false;
			this.mEditBox.RoundingFractional = EFractialRound.Up;
			this.mEditBox.RoundingIncrement = 1E-08;
			this.mEditBox.Separator = ".";
			resources.ApplyResources(this.arrangeLabel, "arrangeLabel");
			this.arrangeLabel.Name = "arrangeLabel";
			this.nHEditBox.BackColor = SystemColors.Window;
			this.nHEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.nHEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.nHEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.nHEditBox.Complex = false;
			this.nHEditBox.ComplexSeparator = ",";
			this.nHEditBox.ComplexSpaceSeparator = false;
			this.nHEditBox.ComplexUnitOnEnd = false;
			this.nHEditBox.CorrectValue = "";
			this.nHEditBox.DataType = EControlType.FT_Double;
			this.nHEditBox.Epsilon = 0.0;
			this.nHEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.nHEditBox, "nHEditBox");
			this.nHEditBox.MaxTokens = 0;
			this.nHEditBox.MinTokens = 0;
			this.nHEditBox.Name = "nHEditBox";
			this.nHEditBox.OnDisableAction = EOnDisable.Reset;
			this.nHEditBox.OriginalTextOnEnter = false;
			this.nHEditBox.RangeMax = 0.0;
			this.nHEditBox.RangeMin = 0.0;
			this.nHEditBox.RememberCorrect = true;
			this.nHEditBox.RoundingFractional = EFractialRound.Up;
			this.nHEditBox.RoundingIncrement = 1E-08;
			this.nHEditBox.Separator = ".";
			this.nHEditBox.Leave += this.nHEditBox_Leave;
			this.nVEditBox.BackColor = SystemColors.Window;
			this.nVEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.nVEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.nVEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.nVEditBox.Complex = false;
			this.nVEditBox.ComplexSeparator = ",";
			this.nVEditBox.ComplexSpaceSeparator = false;
			this.nVEditBox.ComplexUnitOnEnd = false;
			this.nVEditBox.CorrectValue = "";
			this.nVEditBox.DataType = EControlType.FT_Double;
			this.nVEditBox.Epsilon = 0.0;
			this.nVEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.nVEditBox, "nVEditBox");
			this.nVEditBox.MaxTokens = 0;
			this.nVEditBox.MinTokens = 0;
			this.nVEditBox.Name = "nVEditBox";
			this.nVEditBox.OnDisableAction = EOnDisable.Reset;
			this.nVEditBox.OriginalTextOnEnter = false;
			this.nVEditBox.RangeMax = 0.0;
			this.nVEditBox.RangeMin = 0.0;
			this.nVEditBox.RememberCorrect = true;
			this.nVEditBox.RoundingFractional = EFractialRound.Up;
			this.nVEditBox.RoundingIncrement = 1E-08;
			this.nVEditBox.Separator = ".";
			this.nVEditBox.Leave += this.nVEditBox_Leave;
			resources.ApplyResources(this.eVLabel, "eVLabel");
			this.eVLabel.Name = "eVLabel";
			resources.ApplyResources(this.nHLabel, "nHLabel");
			this.nHLabel.Name = "nHLabel";
			resources.ApplyResources(this.nVlabel, "nVlabel");
			this.nVlabel.Name = "nVlabel";
			this.eHEditBox.BackColor = SystemColors.Window;
			this.eHEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.eHEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.eHEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.eHEditBox.Complex = true;
			this.eHEditBox.ComplexSpaceSeparator = false;
			this.eHEditBox.ComplexUnitOnEnd = false;
			this.eHEditBox.CorrectValue = "";
			this.eHEditBox.DataType = EControlType.FT_Double;
			this.eHEditBox.Epsilon = 0.0;
			this.eHEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.eHEditBox, "eHEditBox");
			this.eHEditBox.MaxTokens = 0;
			this.eHEditBox.MinTokens = 0;
			this.eHEditBox.Name = "eHEditBox";
			this.eHEditBox.OnDisableAction = EOnDisable.Reset;
			this.eHEditBox.OriginalTextOnEnter = false;
			this.eHEditBox.RangeMax = 0.0;
			this.eHEditBox.RangeMin = 0.0;
			this.eHEditBox.RememberCorrect = false;
			this.eHEditBox.RoundingFractional = EFractialRound.Up;
			this.eHEditBox.RoundingIncrement = 0.01;
			this.eHEditBox.Separator = ",";
			this.eHEditBox.Leave += this.horEqualSpacCheckBox_CheckedChanged;
			this.eVEditBox.BackColor = SystemColors.Window;
			this.eVEditBox.ColorBackgroundDisabled = SystemColors.Control;
			this.eVEditBox.ColorBackgroundNeutral = SystemColors.Window;
			this.eVEditBox.ColorBackgroundStandard = SystemColors.Control;
			this.eVEditBox.Complex = true;
			this.eVEditBox.ComplexSpaceSeparator = false;
			this.eVEditBox.ComplexUnitOnEnd = false;
			this.eVEditBox.CorrectValue = "";
			this.eVEditBox.DataType = EControlType.FT_Double;
			this.eVEditBox.Epsilon = 0.0;
			this.eVEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.eVEditBox, "eVEditBox");
			this.eVEditBox.MaxTokens = 0;
			this.eVEditBox.MinTokens = 0;
			this.eVEditBox.Name = "eVEditBox";
			this.eVEditBox.OnDisableAction = EOnDisable.Reset;
			this.eVEditBox.OriginalTextOnEnter = false;
			this.eVEditBox.RangeMax = 0.0;
			this.eVEditBox.RangeMin = 0.0;
			this.eVEditBox.RememberCorrect = false;
			this.eVEditBox.RoundingFractional = EFractialRound.Up;
			this.eVEditBox.RoundingIncrement = 0.01;
			this.eVEditBox.Separator = ",";
			this.eVEditBox.Leave += this.vertEqualSpacCheckBox_CheckedChanged;
			this.arrangeComboBoxImage.DrawMode = DrawMode.OwnerDrawFixed;
			this.arrangeComboBoxImage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.arrangeComboBoxImage.FormattingEnabled = true;
			resources.ApplyResources(this.arrangeComboBoxImage, "arrangeComboBoxImage");
			this.arrangeComboBoxImage.Name = "arrangeComboBoxImage";
			this.arrangeComboBoxImage.SelectedIndexChanged += this.AnchorageComboBoxImage_SelectedIndexChanged;
			this.AnchorTypeImageList.ColorDepth = ColorDepth.Depth24Bit;
			resources.ApplyResources(this.AnchorTypeImageList, "AnchorTypeImageList");
			this.AnchorTypeImageList.TransparentColor = Color.Transparent;
			this.AnchorageImageList.ColorDepth = ColorDepth.Depth24Bit;
			resources.ApplyResources(this.AnchorageImageList, "AnchorageImageList");
			this.AnchorageImageList.TransparentColor = Color.Transparent;
			this.LineSpacePosFixed.BackColor = Color.FromArgb(byte.MaxValue, 128, 0);
			this.LineSpacePosFixed.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.LineSpacePosFixed, "LineSpacePosFixed");
			this.LineSpacePosFixed.Name = "LineSpacePosFixed";
			this.LineSpacePosFixed.TabStop = false;
			this.LineEditPosPinned.BackColor = Color.Red;
			this.LineEditPosPinned.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.LineEditPosPinned, "LineEditPosPinned");
			this.LineEditPosPinned.Name = "LineEditPosPinned";
			this.LineEditPosPinned.TabStop = false;
			this.LineValPosPinned.BackColor = Color.Red;
			this.LineValPosPinned.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.LineValPosPinned, "LineValPosPinned");
			this.LineValPosPinned.Name = "LineValPosPinned";
			this.LineValPosPinned.TabStop = false;
			this.LineTittlePosPinned.BackColor = Color.Red;
			this.LineTittlePosPinned.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.LineTittlePosPinned, "LineTittlePosPinned");
			this.LineTittlePosPinned.Name = "LineTittlePosPinned";
			this.LineTittlePosPinned.TabStop = false;
			this.LineValPosFixed.BackColor = Color.FromArgb(0, 192, 0);
			this.LineValPosFixed.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.LineValPosFixed, "LineValPosFixed");
			this.LineValPosFixed.Name = "LineValPosFixed";
			this.LineValPosFixed.TabStop = false;
			this.LineEditPosFixed.BackColor = Color.FromArgb(0, 192, 0);
			this.LineEditPosFixed.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.LineEditPosFixed, "LineEditPosFixed");
			this.LineEditPosFixed.Name = "LineEditPosFixed";
			this.LineEditPosFixed.TabStop = false;
			this.LineTittlePosFixed.BackColor = Color.FromArgb(0, 192, 0);
			this.LineTittlePosFixed.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.LineTittlePosFixed, "LineTittlePosFixed");
			this.LineTittlePosFixed.Name = "LineTittlePosFixed";
			this.LineTittlePosFixed.TabStop = false;
			this.arrangePictureBox.BackColor = Color.White;
			resources.ApplyResources(this.arrangePictureBox, "arrangePictureBox");
			this.arrangePictureBox.Name = "arrangePictureBox";
			this.arrangePictureBox.TabStop = false;
			this.rectSpaceEditSizeFixed.BackColor = Color.FromArgb(0, 192, 192);
			this.rectSpaceEditSizeFixed.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.rectSpaceEditSizeFixed, "rectSpaceEditSizeFixed");
			this.rectSpaceEditSizeFixed.Name = "rectSpaceEditSizeFixed";
			this.rectSpaceEditSizeFixed.TabStop = false;
			this.pictureBox.BackColor = Color.White;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.SpacesGroupBox);
			base.Controls.Add(this.AnchorGroupBox);
			base.Controls.Add(this.pictureBox);
			base.Name = "UsrCtrlAnchorage";
			this.AnchorGroupBox.ResumeLayout(false);
			this.AnchorGroupBox.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.SpacesGroupBox.ResumeLayout(false);
			this.SpacesGroupBox.PerformLayout();
			this.ShearPlaneGroupBox.ResumeLayout(false);
			this.ShearPlaneGroupBox.PerformLayout();
			((ISupportInitialize)this.LineSpacePosFixed).EndInit();
			((ISupportInitialize)this.LineEditPosPinned).EndInit();
			((ISupportInitialize)this.LineValPosPinned).EndInit();
			((ISupportInitialize)this.LineTittlePosPinned).EndInit();
			((ISupportInitialize)this.LineValPosFixed).EndInit();
			((ISupportInitialize)this.LineEditPosFixed).EndInit();
			((ISupportInitialize)this.LineTittlePosFixed).EndInit();
			((ISupportInitialize)this.arrangePictureBox).EndInit();
			((ISupportInitialize)this.rectSpaceEditSizeFixed).EndInit();
			((ISupportInitialize)this.pictureBox).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Name of the only query that Query_CodeIndependent and Query_Robot answer; the calls in
		/// this class pass the same text.
		/// </summary>
		private const string QUERY_PROPER_CONTROLS = "Query Proper Controls";

		/// <summary>
		/// Designer text of ClassMaterLabel, captured at initialization and shown again when code
		/// 508 turns the class list into a material list.
		/// </summary>
		private string m_MaterText;

		/// <summary>
		/// Container that owns the two image lists and is disposed in Dispose.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Main illustration whose image SetFixProperPicture and SetPinProperPicture choose.
		/// </summary>
		private REXPictureBox pictureBox;

		/// <summary>
		/// Group whose edit boxes ShowProperControls re-enables before applying the anchor rules.
		/// </summary>
		private GroupBox AnchorGroupBox;

		private REXIndexLabel L4IndexLabel;

		private REXIndexLabel L3IndexLabel;

		private REXIndexLabel L2IndexLabel;

		private REXIndexLabel L1IndexLabel;

		/// <summary>
		/// Its text switches between a single label for a pinned base and a list label for a fixed
		/// base.
		/// </summary>
		private REXIndexLabel eHIndexLabel;

		private REXIndexLabel eVIndexLabel;

		/// <summary>
		/// Anchor type picker whose position maps to anchor type and plate shape, with position 3
		/// depending on the code value.
		/// </summary>
		private ComboBoxImage TypeComboBoxImage;

		/// <summary>
		/// Holds bolt classes, or materials when the code value is 508.
		/// </summary>
		private ComboBox ClassMaterComboBox;

		/// <summary>
		/// Its position indexes availableDimensionsBolts when the hole diameter is derived.
		/// </summary>
		private ComboBox DiameterComboBox;

		private Label ClassMaterLabel;

		private Label DimaeterLabel;

		private REXEditBox L4EditBox;

		private REXEditBox L3EditBox;

		private REXEditBox L2EditBox;

		private REXEditBox L1EditBox;

		/// <summary>
		/// Holds one horizontal spacing for a pinned base or a list of spacings for a fixed base.
		/// </summary>
		private REXEditBox eHEditBox;

		/// <summary>
		/// Vertical counterpart of eHEditBox, holding one value or a list.
		/// </summary>
		private REXEditBox eVEditBox;

		/// <summary>
		/// Group whose edit boxes are re-enabled first and whose layout is rearranged per base
		/// type.
		/// </summary>
		private GroupBox SpacesGroupBox;

		private Label TypeLabel;

		/// <summary>
		/// Column count; for a pinned base it is disabled and set by the arrangement handler.
		/// </summary>
		private REXEditBox nHEditBox;

		/// <summary>
		/// Row count; leaving it refits the vertical spacing list.
		/// </summary>
		private REXEditBox nVEditBox;

		private Label eVLabel;

		private Label nHLabel;

		private Label nVlabel;

		/// <summary>
		/// Arrangement picker for a pinned base only; its item count depends on code value and
		/// section shape.
		/// </summary>
		private ComboBoxImage arrangeComboBoxImage;

		private REXIndexLabel nVIndexLabel;

		private Label mLabel;

		/// <summary>
		/// Enabled only for a pinned base, and in the Robot variant only with code 515 or 514 as
		/// well.
		/// </summary>
		private REXEditBox mEditBox;

		private Label arrangeLabel;

		private Label eHLabel;

		private REXIndexLabel nHIndexLabel;

		private REXIndexLabel mIndexLabel;

		/// <summary>
		/// Anchor plate group; all its edit boxes are enabled or disabled together by anchor type.
		/// </summary>
		private GroupBox groupBox1;

		private REXEditBox tpEditBox;

		private REXEditBox bpEditBox;

		/// <summary>
		/// Plate length; for a tube plate it is disabled and mirrors the width.
		/// </summary>
		private REXEditBox lpEditBox;

		private REXIndexLabel rexIndexLabel4;

		private REXIndexLabel rexIndexLabel5;

		private REXIndexLabel lpIndexLabel;

		private Label label10;

		private Label label9;

		private Label label8;

		private Label label7;

		/// <summary>
		/// Anchor plate material list; the code-independent rules clear its selection when it is
		/// disabled.
		/// </summary>
		private ComboBox comboBox1;

		private Label label12;

		private Label label11;

		/// <summary>
		/// Washer group with washer sizes and material; it keeps the defaults the control rules
		/// set.
		/// </summary>
		private GroupBox groupBox2;

		/// <summary>
		/// Washer material list, filled from the same global materials as the plate list.
		/// </summary>
		private ComboBox comboBox2;

		private REXEditBox tppEditBox;

		private REXEditBox bppEditBox;

		private REXEditBox lppEditBox;

		private REXIndexLabel rexIndexLabel7;

		private REXIndexLabel rexIndexLabel8;

		private REXIndexLabel rexIndexLabel9;

		/// <summary>
		/// Images for TypeComboBoxImage, four or five depending on code value.
		/// </summary>
		private ImageList AnchorTypeImageList;

		/// <summary>
		/// Images for arrangeComboBoxImage, rebuilt for each pinned initialization.
		/// </summary>
		private ImageList AnchorageImageList;

		/// <summary>
		/// Hole diameter; the diameter handler fills it with the bolt dimension plus a margin.
		/// </summary>
		private REXEditBox d0EditBox;

		private REXIndexLabel d0IndexLabel;

		/// <summary>
		/// Arrangement picture placed over the arrangement combo; both control-state methods keep
		/// it hidden.
		/// </summary>
		private REXPictureBox arrangePictureBox;

		private Panel anchoragePanel;

		/// <summary>
		/// Visible only for a fixed base; its handler forces equal horizontal spacings.
		/// </summary>
		private CheckBox horEqualSpacCheckBox;

		/// <summary>
		/// Vertical counterpart; its handler forces equal vertical spacings.
		/// </summary>
		private CheckBox vertEqualSpacCheckBox;

		/// <summary>
		/// Size source for the wider list-form spacing labels of the fixed layout.
		/// </summary>
		private REXIndexLabel eHIndexLabelHelp;

		/// <summary>
		/// Position markers: the Fixed and Pinned lines give the X of the title, value,
		/// spacing-label and edit columns for each layout; only their X is read.
		/// </summary>
		private PictureBox LineTittlePosFixed;

		private PictureBox LineEditPosFixed;

		private PictureBox LineValPosFixed;

		private PictureBox LineTittlePosPinned;

		private PictureBox LineValPosPinned;

		private PictureBox LineEditPosPinned;

		/// <summary>
		/// Its width sets the width of the spacing boxes in the fixed layout.
		/// </summary>
		private PictureBox rectSpaceEditSizeFixed;

		private PictureBox LineSpacePosFixed;

		/// <summary>
		/// Shear-plane choice, placed per base type by SetDialog_Robot and hidden by the
		/// code-independent rules.
		/// </summary>
		private GroupBox ShearPlaneGroupBox;

		/// <summary>
		/// Checked for every shear portion other than unthreaded.
		/// </summary>
		private RadioButton ThreadedRadioButton;

		/// <summary>
		/// Maps to the unthreaded shear portion in SetData_Robot.
		/// </summary>
		private RadioButton UnthreadedRadioButton;
	}
}
