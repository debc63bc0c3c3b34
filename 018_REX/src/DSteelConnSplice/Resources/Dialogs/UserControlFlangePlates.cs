/*
 * Moves one flange splice plate's parameters between the WinForms controls and the extension data,
 * choosing the plate slot by plate type: edge distances, length, width, thickness, distance from
 * the bar axis, material and a centring option. InitializeControl_Common registers unit handling
 * and minimum values, SetLayout_Common fills the material list, SetDialog_Common loads TD.Plates
 * into the controls and SetData_Common writes them back. The shared onSetFlag keeps the centring
 * handler from recomputing distances while values are being loaded. With centring on, the user
 * edits the length and OnCenter derives both edge distances from it; with centring off, the user
 * edits the two distances and SetLengthPlate derives the length.
 */
using REX.Common.Engine.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    internal partial class UserControlFlangePlates : REXExtensionControl
    {
        #region --- Constructors ---

        public UserControlFlangePlates()
        {
            InitializeComponent();
        }

        public UserControlFlangePlates(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
        }

        #endregion

        #region --- Public methods ---

        /// <summary>
        /// Forces centring on. Setting Checked raises CheckedChanged, so unless onSetFlag is set,
        /// the edit boxes are toggled and the edge distances are recomputed from the length. The
        /// check box is then locked whenever the geometry is symmetrical.
        /// </summary>
        public void Center()
        {
            if (!centerCheckBox.Checked)
            {
                centerCheckBox.Checked = true;
            }
            centerCheckBox.Enabled = !((Extension)ThisExtension).ControlGeom.Symmetrical();
        }

        /// <summary>
        /// Selects the given material only if it is in the list and keeps its index in Tag. The
        /// combo box is disabled even when the name is not found, which leaves the previous
        /// selection in place.
        /// </summary>
        public void SetTheSameMaterialForAllComponents(string materialName)
        {
            int index = materialComboBox.Items.IndexOf(materialName);
            if (index > -1)
            {
                materialComboBox.SelectedIndex = index;
                materialComboBox.Tag = index;
            }

            materialComboBox.Enabled = false;
        }

        public void EnableControls(bool enable, bool sameMaterials)
        {
            // The check box can only be changed when the controls are enabled and the geometry is
            // not symmetrical.
            centerCheckBox.Enabled = enable && !((Extension)ThisExtension).ControlGeom.Symmetrical();

            // This is true only when enable is true and centring is off, so the two edge-distance
            // rows can be edited only in manual mode.
            bool valueForControls = (enable ? !centerCheckBox.Checked : enable);

            distanceFromRightBarEdgeLabel.Enabled = valueForControls;
            c1Label.Enabled = valueForControls;
            distanceFromRightBarEdgeEditBox.Enabled = valueForControls;
            // (valueForControls || enable) reduces to enable, so a box disabled by centring is
            // cleared, and one disabled by the whole panel being off is set to zero.
            distanceFromRightBarEdgeEditBox.OnDisableAction = ((valueForControls || enable) ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.SetZero);

            distanceFromLeftBarEdgeLabel.Enabled = valueForControls;
            c2Label.Enabled = valueForControls;
            distanceFromLeftBarEdgeEditBox.Enabled = valueForControls;
            distanceFromLeftBarEdgeEditBox.OnDisableAction = ((valueForControls || enable) ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.SetZero);

            // This reduces to enable && centerCheckBox.Checked. Length is editable only while
            // centring is on, because it is then the input that OnCenter splits into the edge
            // distances.
            lengthLabel.Enabled = enable && !valueForControls;
            lpLabel.Enabled = enable && !valueForControls;
            lengthEditBox.Enabled = enable && !valueForControls;
            lengthEditBox.OnDisableAction = enable ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.SetZero;

            widthLabel.Enabled = enable;
            bpLabel.Enabled = enable;
            widthEditBox.Enabled = enable;
            widthEditBox.OnDisableAction = enable ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.SetZero;

            thicknessLabel.Enabled = enable;
            tpLabel.Enabled = enable;
            thicknessEditBox.Enabled = enable;
            thicknessEditBox.OnDisableAction = enable ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.SetZero;

            distanceFromRightBarAxisLabel.Enabled = enable;
            dpLabel.Enabled = enable;
            distanceFromRightBarAxisEditBox.Enabled = enable;
            distanceFromRightBarAxisEditBox.OnDisableAction = enable ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.SetZero;

            materialLabel.Enabled = enable;
            Common.Robot.Tools.ControlEnable.Enable(materialComboBox, !sameMaterials, false);
            // The combo box stays off when all components share one material, whatever enable is.
            materialComboBox.Enabled = enable && !sameMaterials;
        }

        /// <summary>
        /// Derives the plate length from the two edge distances, and for beam2beam also adds the
        /// gap between the bar edges from ControlGeom. For example, distances of 50 and 50 with a
        /// gap of 10 give 110, stored in lengthEditBox in base units.
        /// </summary>
        public void SetLengthPlate()
        {
            var TD = ((Extension)ThisExtension).ThisData;
            var DFM = base.ThisExtension.DFM;

            // Each local holds the other box's value, but only their sum is used, so the result
            // does not depend on which is which.
            double distanceFromRightBarEdge = DFM.GetDataBase(distanceFromLeftBarEdgeEditBox);
            double distanceFromLeftBarEdge = DFM.GetDataBase(distanceFromRightBarEdgeEditBox);

            double length = distanceFromRightBarEdge + distanceFromLeftBarEdge;
            if (TD.General.subType == Data.GeneralParams.SubType.beam2beam)
            {
                length += ((Extension)ThisExtension).ControlGeom.GetDistanceBetweenBarsEdge();
            }

            DFM.SetDataBase(lengthEditBox, length);
        }

        #endregion

        #region --- Private methods ---
        /// <summary>
        /// Holds the group box's height with the axis-distance row shown; -1 means it has not yet
        /// been captured. AdjustControl uses it so the group is shrunk at most once.
        /// </summary>
        private int plateParamsGroupFullHeight = -1;
        private void centerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Programmatic loads set this flag so that restoring Checked does not overwrite the
            // stored edge distances through OnCenter.
            if (onSetFlag)
            {
                return;
            }

            lengthEditBox.Enabled = centerCheckBox.Checked;
            distanceFromLeftBarEdgeEditBox.Enabled = !centerCheckBox.Checked;
            distanceFromRightBarEdgeEditBox.Enabled = !centerCheckBox.Checked;

            OnCenter();
        }

        /// <summary>
        /// In centred mode, leaving the length box splits the new length into the two edge
        /// distances.
        /// </summary>
        private void lengthEditBox_LostFocus(object sender, EventArgs e)
        {
            OnCenter();
        }

        /// <summary>
        /// Both edge boxes share this handler. Leaving either one rebuilds the length from the
        /// current pair.
        /// </summary>
        private void distanceFromBarEdgeEditBox_LostFocus(object sender, EventArgs e)
        {
            SetLengthPlate();
        }

        /// <summary>
        /// Must run before data is loaded, since it stores the plate type used to index TD.Plates
        /// and registers all six edit boxes with DFM as distance values.
        /// </summary>
        public void InitializeControl_Common(Data.PlateParams.PlateType plateType)
        {
            this.plateType = plateType;

            var DFM = base.ThisExtension.DFM;
            var unitType = Autodesk.REX.Framework.EUnitType.Distance;

            DFM.AddUnitObject(distanceFromRightBarEdgeEditBox, unitType, 1);
            DFM.AddUnitObject(distanceFromLeftBarEdgeEditBox, unitType, 1);
            DFM.AddUnitObject(lengthEditBox, unitType, 1);
            DFM.AddUnitObject(widthEditBox, unitType, 1);
            DFM.AddUnitObject(thicknessEditBox, unitType, 1);
            DFM.AddUnitObject(distanceFromRightBarAxisEditBox, unitType, 1);

            // Edge distances and the axis distance may be zero. Length, width and thickness get a
            // tiny positive minimum, so a zero plate dimension is not accepted.
            DFM.SetBaseMinValue(distanceFromRightBarEdgeEditBox, true, 0.0);
            DFM.SetBaseMinValue(distanceFromLeftBarEdgeEditBox, true, 0.0);
            DFM.SetBaseMinValue(lengthEditBox, true, 1.0E-12);
            DFM.SetBaseMinValue(widthEditBox, true, 1.0E-12);
            DFM.SetBaseMinValue(thicknessEditBox, true, 1.0E-12);
            DFM.SetBaseMinValue(distanceFromRightBarAxisEditBox, true, 0.0);

            AdjustControl(plateType);
        }

        /// <summary>
        /// Loads another plate type's data into these controls by swapping plateType for the
        /// duration of the call and restoring it afterwards. AdjustControl runs with the temporary
        /// type, so captions and row visibility follow that type.
        /// </summary>
        public void SetDialog_Common(Data.PlateParams.PlateType plateType)
        {
            var old_plateType = this.plateType;
            this.plateType = plateType;
            SetDialog_Common();
            this.plateType = old_plateType;
        }

        /// <summary>
        /// Writes every control value into the TD.Plates slot for the current plateType. Distances
        /// are read in base units through DFM.
        /// </summary>
        public void SetData_Common()
        {
            var DFM = base.ThisExtension.DFM;
            var TD = ((Extension)ThisExtension).ThisData;

            TD.Plates[(int)this.plateType].center = centerCheckBox.Checked;
            TD.Plates[(int)this.plateType].distanceFromRightBarEdge = DFM.GetDataBase(distanceFromRightBarEdgeEditBox);
            TD.Plates[(int)this.plateType].distanceFromLeftBarEdge = DFM.GetDataBase(distanceFromLeftBarEdgeEditBox);
            TD.Plates[(int)this.plateType].length = DFM.GetDataBase(lengthEditBox);
            TD.Plates[(int)this.plateType].width = DFM.GetDataBase(widthEditBox);
            TD.Plates[(int)this.plateType].thick = DFM.GetDataBase(thicknessEditBox);
            TD.Plates[(int)this.plateType].distanceFromEdgeOrRightBarAxis = DFM.GetDataBase(distanceFromRightBarAxisEditBox);

            // With no material selected, the plate's stored material name is left unchanged.
            if (materialComboBox.SelectedIndex > -1)
            {
                TD.Plates[(int)this.plateType].materialName = materialComboBox.Text;
            }
        }

        public void SetDialog_Common()
        {
            onSetFlag = true;

            var TD = ((Extension)ThisExtension).ThisData;

            centerCheckBox.Checked = TD.Plates[(int)this.plateType].center;
            // Symmetrical geometry may force Checked to true here. The enable states below
            // therefore use the final value, and they are set by hand because the CheckedChanged
            // handler is suppressed.
            SetCenterCheckBoxStatus();
            lengthEditBox.Enabled = centerCheckBox.Checked;
            distanceFromLeftBarEdgeEditBox.Enabled = !centerCheckBox.Checked;
            distanceFromRightBarEdgeEditBox.Enabled = !centerCheckBox.Checked;

            var DFM = ((REXExtension)base.ThisExtension).DFM;

            DFM.SetDataBase(distanceFromRightBarEdgeEditBox, TD.Plates[(int)this.plateType].distanceFromRightBarEdge);
            DFM.SetDataBase(distanceFromLeftBarEdgeEditBox, TD.Plates[(int)this.plateType].distanceFromLeftBarEdge);
            DFM.SetDataBase(lengthEditBox, TD.Plates[(int)this.plateType].length);
            DFM.SetDataBase(widthEditBox, TD.Plates[(int)this.plateType].width);
            DFM.SetDataBase(thicknessEditBox, TD.Plates[(int)this.plateType].thick);
            DFM.SetDataBase(distanceFromRightBarAxisEditBox, TD.Plates[(int)this.plateType].distanceFromEdgeOrRightBarAxis);
            // FindStringExact returns -1 for an unknown name, which clears the combo box
            // selection.
            materialComboBox.SelectedIndex = materialComboBox.FindStringExact(TD.Plates[(int)this.plateType].materialName);
            
            AdjustControl(plateType);

            onSetFlag = false;
        }

        /// <summary>
        /// Refreshes the unit captions and appends the available materials to the combo box items,
        /// selecting the first one. The flag keeps change handlers from reacting.
        /// </summary>
        public void SetLayout_Common()
        {
            onSetFlag = true;

            // Update texts
            REXTools.UpdateUnitName(ThisExtension, this);

            #region --- Materials

            var TD = ((Extension)ThisExtension).ThisData;

            // Materials
            materialComboBox.Items.AddRange(TD.availableMaterials);
            if (materialComboBox.Items.Count > 0)
            {
                materialComboBox.SelectedIndex = 0;
            }

            #endregion

            onSetFlag = false;
        }

		/// <summary>
		/// Sets the group caption, the index-label texts and the edge-distance captions for the
		/// given plate type and subtype.
		/// </summary>
		private void AdjustControl(Data.PlateParams.PlateType plateType)
        {
            // The height is captured on the first call, before any shrinking, so later calls can
            // tell whether the row has already been removed.
            if (plateParamsGroupFullHeight < 0)
            {
                plateParamsGroupFullHeight = plateParamsGroup.Size.Height;
            }

            switch (plateType)
            {
                case Data.PlateParams.PlateType.UpperFlangeExternal: plateParamsGroup.Text = REX.DSteelConnSplice.Resources.Strings.Texts.GeometryExternalPlateParameters; break;
                case Data.PlateParams.PlateType.UpperFlangeInternal: plateParamsGroup.Text = REX.DSteelConnSplice.Resources.Strings.Texts.GeometryInternalPlateParameters; break;
                case Data.PlateParams.PlateType.LowerFlangeExternal: plateParamsGroup.Text = REX.DSteelConnSplice.Resources.Strings.Texts.GeometryExternalPlateParameters; break;
                case Data.PlateParams.PlateType.LowerFlangeInternal: plateParamsGroup.Text = REX.DSteelConnSplice.Resources.Strings.Texts.GeometryInternalPlateParameters; break;
            }

            switch (plateType)
            {
                case Data.PlateParams.PlateType.UpperFlangeExternal:
                case Data.PlateParams.PlateType.LowerFlangeExternal:
                    c1Label.Text = "c{1fe} =";
                    c2Label.Text = "c{2fe} =";
                    lpLabel.Text = "l{pfe} =";
                    bpLabel.Text = "b{pfe} =";
                    tpLabel.Text = "t{pfe} =";
                    // External plates have no axis-distance row. It is hidden, and the group box
                    // and the control are shortened by one label height only while the group is
                    // still at full height, so repeated calls do not shrink them further.
                    distanceFromRightBarAxisLabel.Visible = false;
                    dpLabel.Visible = false;
                    distanceFromRightBarAxisEditBox.Visible = false;
                    if (plateParamsGroupFullHeight == plateParamsGroup.Size.Height)
                    {
                        plateParamsGroup.Size = new Size(plateParamsGroup.Size.Width, plateParamsGroup.Size.Height - dpLabel.Size.Height);
                        Size = new Size(Size.Width, Size.Height - dpLabel.Size.Height);
                    }
                    break;
                // The internal case leaves row visibility and size as they are.
                case Data.PlateParams.PlateType.UpperFlangeInternal:
                case Data.PlateParams.PlateType.LowerFlangeInternal:
                    c1Label.Text = "c{1fi} =";
                    c2Label.Text = "c{2fi} =";
                    lpLabel.Text = "l{pfi} =";
                    bpLabel.Text = "b{pfi} =";
                    tpLabel.Text = "t{pfi} =";
                    break;
            }

            // For column2column, the right and left boxes are captioned as lower and upper bar
            // edges. Other subtypes keep their current captions.
            switch (((Extension)ThisExtension).ThisData.General.subType)
            {
                case Data.GeneralParams.SubType.beam2beam:
                    distanceFromRightBarEdgeLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromRightBarEdge;
                    distanceFromLeftBarEdgeLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromLeftBarEdge;
                    break;

                case Data.GeneralParams.SubType.column2column:
                    distanceFromRightBarEdgeLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromLowerBarEdge;
                    distanceFromLeftBarEdgeLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromUpperBarEdge;
                    break;
            }

            distanceFromRightBarAxisLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromExternalEdgeBarFlange;
        }

        /// <summary>
        /// Symmetrical geometry forces centring on and locks the check box. Otherwise the check box
        /// stays editable and its value is kept.
        /// </summary>
        private void SetCenterCheckBoxStatus()
        {
            if (((Extension)ThisExtension).ControlGeom.Symmetrical() && !centerCheckBox.Checked)
            {
                centerCheckBox.Checked = true;
            }

            centerCheckBox.Enabled = !((Extension)ThisExtension).ControlGeom.Symmetrical();
        }

        /// <summary>
        /// Splits the current length evenly between the two edge distances. For beam2beam it first
        /// subtracts the gap stored in TD.General: a length of 110 and a gap of 10 give 50 for each
        /// side. Other subtypes use half the length, so 110 gives 55.
        /// </summary>
        private void OnCenter()
        {
            var TD = ((Extension)ThisExtension).ThisData;
            var DFM = base.ThisExtension.DFM;

            double length = DFM.GetDataBase(lengthEditBox);
            double distanceFromRightBarEdge = 0.0;

            if (TD.General.subType == Data.GeneralParams.SubType.beam2beam)
            {
                distanceFromRightBarEdge = (length - TD.General.distanceBetweenBarsEdge) / 2.0;
            }
            else
            {
                distanceFromRightBarEdge = length / 2.0;
            }

            DFM.SetDataBase(distanceFromRightBarEdgeEditBox, distanceFromRightBarEdge);
            DFM.SetDataBase(distanceFromLeftBarEdgeEditBox, distanceFromRightBarEdge);
        }
        #endregion
    }
}
