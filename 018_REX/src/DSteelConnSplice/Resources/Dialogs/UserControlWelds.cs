/*
 * Edits the weld thicknesses of a splice connection through ten numeric boxes: five primary-bar
 * boxes that feed the Right fields of ThisData.Welds, and five secondary-bar boxes that feed the
 * Left fields. InitializeControl_Common registers every box as a length with a small positive
 * floor and binds the picture drawer. SetDialog_Common loads the boxes from ThisData and draws the
 * picture, and SetData_Common writes them back. When the control is shown or hidden, each box is
 * enabled from the joint types, plate flags and same-weld flags held in connImage.Params. Under
 * symmetrical geometry the secondary boxes stay disabled and copy their primary box on focus loss.
 */
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    /// <summary>
    /// Works through members of UserControlBaseClass (DFM, ThisData, ThisExtension), which the
    /// overrides below fill in.
    /// </summary>
    internal class UserControlWelds : UserControlBaseClass
    {
        /// <summary>
        /// Created at the end of InitializeControl_Common. SetDialog_Common and the VisibleChanged
        /// handler both use it, and its Params decide which boxes can be edited.
        /// </summary>
        private ImageDrawing connImage;
        private IContainer components;
        private REXPictureBox pictureBox;
        private REXEditBox afuePrimaryBarEditBox;
        private REXEditBox stiffEdit;
        private REXEditBox awPrimaryBarEditBox;
        private GroupBox weldsPrimaryBarGroupBox;
        private REXIndexLabel awPrimaryBarLabel;
        private REXIndexLabel afuePrimaryBarLabel;
        private REXEditBox afdePrimaryBarEditBox;
        private REXEditBox afuiPrimaryBarEditBox;
        private REXIndexLabel afuiPrimaryBarLabel;
        private REXIndexLabel afdePrimaryBarLabel;
        private REXIndexLabel afdiPrimaryBarLabel;
        private REXEditBox afdiPrimaryBarEditBox;
        private Label lowerFlangeInternalLabel;
        private Label webLabel;
        private Label upperFlangeInternalLabel;
        private Label upperFlangeExternalLabel;
        private Label lowerFlangeExternalLabel;
        /// <summary>
        /// Holds the secondary-bar boxes. Its values are read only for non-symmetrical geometry;
        /// otherwise the Left fields copy the Right ones.
        /// </summary>
        private GroupBox weldsSecondaryBarGroupBox;
        private REXIndexLabel afdiSecondaryBarLabel;
        private REXEditBox afdiSecondaryBarEditBox;
        private REXIndexLabel afdeSecondaryBarLabel;
        private REXIndexLabel afueSecondaryBarLabel;
        private REXIndexLabel afuiSecondaryBarLabel;
        private REXIndexLabel awSecondaryBarLabel;
        private REXEditBox afuiSecondaryBarEditBox;
        private REXEditBox afdeSecondaryBarEditBox;
        private REXEditBox afueSecondaryBarEditBox;
        private REXEditBox awSecondaryBarEditBox;
        private Label upperFlangeLabel;
        private Label lowerFlangeLabel;

        /// <summary>
        /// InitializeComponent runs first so that the edit box fields exist before
        /// InitializeControl runs.
        /// </summary>
        public UserControlWelds(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// Writes the same value into the primary and secondary web boxes. ThisData is not touched
        /// here, so the value reaches Welds only when SetData_Common next runs.
        /// </summary>
        public void SetTheSameWebWelds(double aw)
        {
            DFM.SetDataBase(awSecondaryBarEditBox, aw);
            DFM.SetDataBase(awPrimaryBarEditBox, aw);
        }

        /// <summary>
        /// Sets the same value into all eight flange boxes, four per bar. As with the web, Welds is
        /// updated only by a later SetData_Common.
        /// </summary>
        public void SetTheSameFlangesWelds(double af)
        {
            DFM.SetDataBase(afuePrimaryBarEditBox, af);
            DFM.SetDataBase(afuiPrimaryBarEditBox, af);
            DFM.SetDataBase(afdePrimaryBarEditBox, af);
            DFM.SetDataBase(afdiPrimaryBarEditBox, af);

            DFM.SetDataBase(afueSecondaryBarEditBox, af);
            DFM.SetDataBase(afuiSecondaryBarEditBox, af);
            DFM.SetDataBase(afdeSecondaryBarEditBox, af);
            DFM.SetDataBase(afdiSecondaryBarEditBox, af);
        }
        #region Initialize Control model
        protected override void InitializeControl_Common()
        {
            // Each of the ten boxes is registered as a length, so its value is held in base units
            // and converted for display.
            Autodesk.REX.Framework.EUnitType Len = Autodesk.REX.Framework.EUnitType.UT_Length;
            DFM.AddUnitObject(awPrimaryBarEditBox, Len, 1);

            DFM.AddUnitObject(afuePrimaryBarEditBox, Len, 1);

            DFM.AddUnitObject(afuiPrimaryBarEditBox, Len, 1);

            DFM.AddUnitObject(afdePrimaryBarEditBox, Len, 1);

            DFM.AddUnitObject(afdiPrimaryBarEditBox, Len, 1);

            DFM.AddUnitObject(awSecondaryBarEditBox, Len, 1);

            DFM.AddUnitObject(afueSecondaryBarEditBox, Len, 1);

            DFM.AddUnitObject(afuiSecondaryBarEditBox, Len, 1);

            DFM.AddUnitObject(afdeSecondaryBarEditBox, Len, 1);

            DFM.AddUnitObject(afdiSecondaryBarEditBox, Len, 1);

            // Puts a lower bound of 1E-12 base units on each box, just above zero, so an entered
            // thickness must be positive.
            DFM.SetBaseMinValue(awPrimaryBarEditBox, true, 1E-12);
            DFM.SetBaseMinValue(afuePrimaryBarEditBox, true, 1E-12);
            DFM.SetBaseMinValue(afuiPrimaryBarEditBox, true, 1E-12);
            DFM.SetBaseMinValue(afdePrimaryBarEditBox, true, 1E-12);
            DFM.SetBaseMinValue(afdiPrimaryBarEditBox, true, 1E-12);
            DFM.SetBaseMinValue(awSecondaryBarEditBox, true, 1E-12);
            DFM.SetBaseMinValue(afueSecondaryBarEditBox, true, 1E-12);
            DFM.SetBaseMinValue(afuiSecondaryBarEditBox, true, 1E-12);
            DFM.SetBaseMinValue(afdeSecondaryBarEditBox, true, 1E-12);
            DFM.SetBaseMinValue(afdiSecondaryBarEditBox, true, 1E-12);

            // Built after the boxes are set up. It draws into pictureBox using the Welds tab
            // layout.
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.Welds);
        }

        protected override void SetData_Common()
        {
            // Primary boxes always supply the Right thicknesses.
            ThisData.Welds.webThicknessRight = DFM.GetDataBase(awPrimaryBarEditBox);
            ThisData.Welds.upperFlangeExternalThicknessRight = DFM.GetDataBase(afuePrimaryBarEditBox);
            ThisData.Welds.upperFlangeInternalThicknessRight = DFM.GetDataBase(afuiPrimaryBarEditBox);
            ThisData.Welds.lowerFlangeExternalThicknessRight = DFM.GetDataBase(afdePrimaryBarEditBox);
            ThisData.Welds.lowerFlangeInternalThicknessRight = DFM.GetDataBase(afdiPrimaryBarEditBox);

            // With symmetrical geometry the Left values copy the Right ones, and anything left in
            // the secondary boxes is ignored.
            if (ThisExtension.ControlGeom.Symmetrical())
            {
                ThisData.Welds.webThicknessLeft = ThisData.Welds.webThicknessRight;
                ThisData.Welds.upperFlangeExternalThicknessLeft = ThisData.Welds.upperFlangeExternalThicknessRight;
                ThisData.Welds.upperFlangeInternalThicknessLeft = ThisData.Welds.upperFlangeInternalThicknessRight;
                ThisData.Welds.lowerFlangeExternalThicknessLeft = ThisData.Welds.lowerFlangeExternalThicknessRight;
                ThisData.Welds.lowerFlangeInternalThicknessLeft = ThisData.Welds.lowerFlangeInternalThicknessRight;
            }
            else
            {
                // Non-symmetrical case: each Left value comes from its own secondary box.
                ThisData.Welds.webThicknessLeft = DFM.GetDataBase(awSecondaryBarEditBox);
                ThisData.Welds.upperFlangeExternalThicknessLeft = DFM.GetDataBase(afueSecondaryBarEditBox);
                ThisData.Welds.upperFlangeInternalThicknessLeft = DFM.GetDataBase(afuiSecondaryBarEditBox);
                ThisData.Welds.lowerFlangeExternalThicknessLeft = DFM.GetDataBase(afdeSecondaryBarEditBox);
                ThisData.Welds.lowerFlangeInternalThicknessLeft = DFM.GetDataBase(afdiSecondaryBarEditBox);
            }
        }

        protected override void SetDialog_Common()
        {
            // Both sides are loaded whatever the symmetry, so the secondary boxes show the stored
            // Left values even while disabled.
            DFM.SetDataBase(awPrimaryBarEditBox, ThisData.Welds.webThicknessRight);
            DFM.SetDataBase(afuePrimaryBarEditBox, ThisData.Welds.upperFlangeExternalThicknessRight);
            DFM.SetDataBase(afuiPrimaryBarEditBox, ThisData.Welds.upperFlangeInternalThicknessRight);
            DFM.SetDataBase(afdePrimaryBarEditBox, ThisData.Welds.lowerFlangeExternalThicknessRight);
            DFM.SetDataBase(afdiPrimaryBarEditBox, ThisData.Welds.lowerFlangeInternalThicknessRight);

            DFM.SetDataBase(awSecondaryBarEditBox, ThisData.Welds.webThicknessLeft);
            DFM.SetDataBase(afueSecondaryBarEditBox, ThisData.Welds.upperFlangeExternalThicknessLeft);
            DFM.SetDataBase(afuiSecondaryBarEditBox, ThisData.Welds.upperFlangeInternalThicknessLeft);
            DFM.SetDataBase(afdeSecondaryBarEditBox, ThisData.Welds.lowerFlangeExternalThicknessLeft);
            DFM.SetDataBase(afdiSecondaryBarEditBox, ThisData.Welds.lowerFlangeInternalThicknessLeft);

            // Redraws the picture for the current subtype after the boxes are filled.
            connImage.Draw(ThisData.General.subType);
        }

        protected override void SetLayout_Common()
        {
            // Refreshes the unit captions on this control so they match the extension's current
            // units.
            REXTools.UpdateUnitName(ThisExtension, this);
        }
        #endregion

        #region Not Common methods
        /// <summary>
        /// Wired to VisibleChanged, so it runs on both show and hide. Index 0 of the joint arrays
        /// drives the primary boxes and index 1 the secondary boxes.
        /// </summary>
        private void UserControlWelds_VisibleChanged(object sender, EventArgs e)
        {
            // The web box is editable only for a welded joint with SameWebWelds false. For
            // example, a welded web with SameWebWelds true leaves the box disabled.
            if (connImage.Params.WebJoint[0] == ImageDrawing.Parameters.JointType.Welded)
                awPrimaryBarEditBox.Enabled = (!connImage.Params.SameWebWelds);
            else
                awPrimaryBarEditBox.Enabled = false;

            // A vertical splice tests the DOWN and UP plate flags, and any other subtype tests
            // LEFT and RIGHT. The lower flange boxes use the first pair (extFlangePl,
            // intFlangePl), and the upper flange boxes use extWebPl and intWebPl.
            int extFlangePl = ThisData.General.subType == Data.GeneralParams.SubType.beam2beam ? 
                ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST : ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
            int intFlangePl = ThisData.General.subType == Data.GeneralParams.SubType.beam2beam ? 
                ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST : ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;

            int extWebPl = ThisData.General.subType == Data.GeneralParams.SubType.beam2beam ? 
                ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST : ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST;
            int intWebPl = ThisData.General.subType == Data.GeneralParams.SubType.beam2beam ? 
                ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST : ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST;

            // A flange box needs a welded joint, SameFlangesWelds false, and its plate bit set in
            // PlatesExist. For example, with extWebPl's bit clear, afue stays disabled even when
            // the upper flange joint is welded.
            if (connImage.Params.FlangeUpJoint[0] == ImageDrawing.Parameters.JointType.Welded)
            {
                afuePrimaryBarEditBox.Enabled = (!connImage.Params.SameFlangesWelds && (connImage.Params.PlatesExist & extWebPl) > 0);
                afuiPrimaryBarEditBox.Enabled = (!connImage.Params.SameFlangesWelds && (connImage.Params.PlatesExist & intWebPl) > 0);
            }
            else
            {
                afuePrimaryBarEditBox.Enabled = false;
                afuiPrimaryBarEditBox.Enabled = false;
            }

            // The lower flange pair is tested the same way, against the extFlangePl and
            // intFlangePl bits.
            if (connImage.Params.FlangeDownJoint[0] == ImageDrawing.Parameters.JointType.Welded)
            {
                afdePrimaryBarEditBox.Enabled = (!connImage.Params.SameFlangesWelds && (connImage.Params.PlatesExist & extFlangePl) > 0);
                afdiPrimaryBarEditBox.Enabled = (!connImage.Params.SameFlangesWelds && (connImage.Params.PlatesExist & intFlangePl) > 0);
            }
            else
            {
                afdePrimaryBarEditBox.Enabled = false;
                afdiPrimaryBarEditBox.Enabled = false;
            }

            // Symmetry is read once here for the enable logic. The OnDisable choice further down
            // reads it again.
            bool symmetrical = ThisExtension.ControlGeom.Symmetrical();
            if (!symmetrical)
            {
                // The secondary side applies the primary rules to index 1 of each joint array.
                if (connImage.Params.WebJoint[1] == ImageDrawing.Parameters.JointType.Welded)
                    awSecondaryBarEditBox.Enabled = (!connImage.Params.SameWebWelds);
                else
                    awSecondaryBarEditBox.Enabled = false;

                if (connImage.Params.FlangeUpJoint[1] == ImageDrawing.Parameters.JointType.Welded)
                {
                    afueSecondaryBarEditBox.Enabled = (!connImage.Params.SameFlangesWelds && (connImage.Params.PlatesExist & extWebPl) > 0);
                    afuiSecondaryBarEditBox.Enabled = (!connImage.Params.SameFlangesWelds && (connImage.Params.PlatesExist & intWebPl) > 0);
                }
                else
                {
                    afueSecondaryBarEditBox.Enabled = false;
                    afuiSecondaryBarEditBox.Enabled = false;
                }

                if (connImage.Params.FlangeDownJoint[1] == ImageDrawing.Parameters.JointType.Welded)
                {
                    afdeSecondaryBarEditBox.Enabled = (!connImage.Params.SameFlangesWelds && (connImage.Params.PlatesExist & extFlangePl) > 0);
                    afdiSecondaryBarEditBox.Enabled = (!connImage.Params.SameFlangesWelds && (connImage.Params.PlatesExist & intFlangePl) > 0);
                }
                else
                {
                    afdeSecondaryBarEditBox.Enabled = false;
                    afdiSecondaryBarEditBox.Enabled = false;
                }
            }
            else
            {
                // All secondary boxes are locked under symmetry. Their values come from the
                // LostFocus handlers and from SetData_Common.
                awSecondaryBarEditBox.Enabled = false;
                afueSecondaryBarEditBox.Enabled = false;
                afuiSecondaryBarEditBox.Enabled = false;
                afdeSecondaryBarEditBox.Enabled = false;
                afdiSecondaryBarEditBox.Enabled = false;
            }

            // A disabled primary box is set to zero data.
            EOnDisable OnDisable = EOnDisable.SetDataToZero;

            awPrimaryBarEditBox.OnDisableAction = OnDisable;
            afuePrimaryBarEditBox.OnDisableAction = OnDisable;
            afuiPrimaryBarEditBox.OnDisableAction = OnDisable;
            afdePrimaryBarEditBox.OnDisableAction = OnDisable;
            afdiPrimaryBarEditBox.OnDisableAction = OnDisable;

            // Under symmetry a secondary box keeps its data when disabled, but only if its
            // matching primary box is enabled; otherwise it is zeroed. Trace: symmetrical with
            // awPrimary enabled gives Nothing for awSecondary; awPrimary disabled gives
            // SetDataToZero. Non-symmetrical always gives SetDataToZero.
            if (ThisExtension.ControlGeom.Symmetrical()) OnDisable = EOnDisable.Nothing;

            awSecondaryBarEditBox.OnDisableAction = (awPrimaryBarEditBox.Enabled) ? OnDisable : EOnDisable.SetDataToZero;
            afueSecondaryBarEditBox.OnDisableAction = (afuePrimaryBarEditBox.Enabled) ? OnDisable : EOnDisable.SetDataToZero;
            afuiSecondaryBarEditBox.OnDisableAction = (afuiPrimaryBarEditBox.Enabled) ? OnDisable : EOnDisable.SetDataToZero;
            afdeSecondaryBarEditBox.OnDisableAction = (afdePrimaryBarEditBox.Enabled) ? OnDisable : EOnDisable.SetDataToZero;
            afdiSecondaryBarEditBox.OnDisableAction = (afdiPrimaryBarEditBox.Enabled) ? OnDisable : EOnDisable.SetDataToZero;

            // Redraws after the enable states and disable actions are settled.
            connImage.ReDraw();
        }

        /// <summary>
        /// Under symmetry, copies the primary web value into the disabled secondary box so it shows
        /// what SetData_Common will store for the Left side. Non-symmetrical geometry leaves the
        /// secondary box alone.
        /// </summary>
        private void awPrimaryBarEditBox_LostFocus(object sender, EventArgs e)
        {
            if (ThisExtension.ControlGeom.Symmetrical())
                DFM.SetDataBase(awSecondaryBarEditBox, DFM.GetDataBase(awPrimaryBarEditBox));
        }

        /// <summary>
        /// Mirrors the value into the box that SetData_Common reads for
        /// upperFlangeExternalThicknessLeft when the geometry is not symmetrical.
        /// </summary>
        private void afuePrimaryBarEditBox_LostFocus(object sender, EventArgs e)
        {
            if (ThisExtension.ControlGeom.Symmetrical())
                DFM.SetDataBase(afueSecondaryBarEditBox, DFM.GetDataBase(afuePrimaryBarEditBox));
        }

        /// <summary>
        /// Mirrors the value into the box behind upperFlangeInternalThicknessLeft, again only under
        /// symmetry.
        /// </summary>
        private void afuiPrimaryBarEditBox_LostFocus(object sender, EventArgs e)
        {
            if (ThisExtension.ControlGeom.Symmetrical())
                DFM.SetDataBase(afuiSecondaryBarEditBox, DFM.GetDataBase(afuiPrimaryBarEditBox));
        }

        /// <summary>
        /// Mirrors the value into the box behind lowerFlangeExternalThicknessLeft.
        /// </summary>
        private void afdePrimaryBarEditBox_LostFocus(object sender, EventArgs e)
        {
            if (ThisExtension.ControlGeom.Symmetrical())
                DFM.SetDataBase(afdeSecondaryBarEditBox, DFM.GetDataBase(afdePrimaryBarEditBox));
        }

        /// <summary>
        /// Mirrors the value into the box behind lowerFlangeInternalThicknessLeft.
        /// </summary>
        private void afdiPrimaryBarEditBox_LostFocus(object sender, EventArgs e)
        {
            if (ThisExtension.ControlGeom.Symmetrical())
                DFM.SetDataBase(afdiSecondaryBarEditBox, DFM.GetDataBase(afdiPrimaryBarEditBox));
        }

        #endregion

        /// <summary>
        /// Disposes the designer container when it was created, then lets the base class release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Designer layout: every edit box gets identical numeric settings, with size and text
        /// taken from resources. Only the five primary boxes are hooked to LostFocus, and
        /// VisibleChanged is hooked at the end, after all child controls have been added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlWelds));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.afuePrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.stiffEdit = new REX.Controls.Forms.REXEditBox();
            this.awPrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.weldsPrimaryBarGroupBox = new System.Windows.Forms.GroupBox();
            this.afdiPrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.afdiPrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.afdePrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.afuePrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.afuiPrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.awPrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.afuiPrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.afdePrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.lowerFlangeInternalLabel = new System.Windows.Forms.Label();
            this.webLabel = new System.Windows.Forms.Label();
            this.upperFlangeInternalLabel = new System.Windows.Forms.Label();
            this.upperFlangeExternalLabel = new System.Windows.Forms.Label();
            this.lowerFlangeExternalLabel = new System.Windows.Forms.Label();
            this.weldsSecondaryBarGroupBox = new System.Windows.Forms.GroupBox();
            this.afdiSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.afdiSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.afdeSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.afueSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.afuiSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.awSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.afuiSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.afdeSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.afueSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.awSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
            this.upperFlangeLabel = new System.Windows.Forms.Label();
            this.lowerFlangeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.weldsPrimaryBarGroupBox.SuspendLayout();
            this.weldsSecondaryBarGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // afuePrimaryBarEditBox
            // 
            this.afuePrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.afuePrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.afuePrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.afuePrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.afuePrimaryBarEditBox.Complex = false;
            this.afuePrimaryBarEditBox.ComplexSeparator = "\u00A0";
            this.afuePrimaryBarEditBox.ComplexSpaceSeparator = false;
            this.afuePrimaryBarEditBox.ComplexUnitOnEnd = false;
            this.afuePrimaryBarEditBox.CorrectValue = "";
            this.afuePrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.afuePrimaryBarEditBox.Epsilon = 0;
            this.afuePrimaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.afuePrimaryBarEditBox, "afuePrimaryBarEditBox");
            this.afuePrimaryBarEditBox.MaxTokens = 0;
            this.afuePrimaryBarEditBox.MinTokens = 0;
            this.afuePrimaryBarEditBox.Name = "afuePrimaryBarEditBox";
            this.afuePrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.afuePrimaryBarEditBox.OriginalTextOnEnter = true;
            this.afuePrimaryBarEditBox.RangeMax = 0;
            this.afuePrimaryBarEditBox.RangeMin = 0;
            this.afuePrimaryBarEditBox.RememberCorrect = true;
            this.afuePrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.afuePrimaryBarEditBox.RoundingIncrement = 0.01D;
            this.afuePrimaryBarEditBox.Separator = ",";
            this.afuePrimaryBarEditBox.Tag = "UC_SectionDim";
            this.afuePrimaryBarEditBox.LostFocus += new System.EventHandler(this.afuePrimaryBarEditBox_LostFocus);
            // 
            // stiffEdit
            // 
            this.stiffEdit.BackColor = System.Drawing.SystemColors.Window;
            this.stiffEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.stiffEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.stiffEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.stiffEdit.Complex = false;
            this.stiffEdit.ComplexSeparator = "\u00A0";
            this.stiffEdit.ComplexSpaceSeparator = false;
            this.stiffEdit.ComplexUnitOnEnd = false;
            this.stiffEdit.CorrectValue = "";
            this.stiffEdit.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.stiffEdit.Epsilon = 0;
            this.stiffEdit.InvalidCharacters = "";
            resources.ApplyResources(this.stiffEdit, "stiffEdit");
            this.stiffEdit.MaxTokens = 0;
            this.stiffEdit.MinTokens = 0;
            this.stiffEdit.Name = "stiffEdit";
            this.stiffEdit.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.stiffEdit.OriginalTextOnEnter = true;
            this.stiffEdit.RangeMax = 0;
            this.stiffEdit.RangeMin = 0;
            this.stiffEdit.RememberCorrect = true;
            this.stiffEdit.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.stiffEdit.RoundingIncrement = 0.01D;
            this.stiffEdit.Separator = ",";
            this.stiffEdit.Tag = "UC_SectionDim";
            // 
            // awPrimaryBarEditBox
            // 
            this.awPrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.awPrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.awPrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.awPrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.awPrimaryBarEditBox.Complex = false;
            this.awPrimaryBarEditBox.ComplexSeparator = "\u00A0";
            this.awPrimaryBarEditBox.ComplexSpaceSeparator = false;
            this.awPrimaryBarEditBox.ComplexUnitOnEnd = false;
            this.awPrimaryBarEditBox.CorrectValue = "";
            this.awPrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.awPrimaryBarEditBox.Epsilon = 0;
            this.awPrimaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.awPrimaryBarEditBox, "awPrimaryBarEditBox");
            this.awPrimaryBarEditBox.MaxTokens = 0;
            this.awPrimaryBarEditBox.MinTokens = 0;
            this.awPrimaryBarEditBox.Name = "awPrimaryBarEditBox";
            this.awPrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.awPrimaryBarEditBox.OriginalTextOnEnter = true;
            this.awPrimaryBarEditBox.RangeMax = 0;
            this.awPrimaryBarEditBox.RangeMin = 0;
            this.awPrimaryBarEditBox.RememberCorrect = true;
            this.awPrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.awPrimaryBarEditBox.RoundingIncrement = 0.01D;
            this.awPrimaryBarEditBox.Separator = ",";
            this.awPrimaryBarEditBox.Tag = "UC_SectionDim";
            this.awPrimaryBarEditBox.LostFocus += new System.EventHandler(this.awPrimaryBarEditBox_LostFocus);
            // 
            // weldsPrimaryBarGroupBox
            // 
            this.weldsPrimaryBarGroupBox.Controls.Add(this.afdiPrimaryBarLabel);
            this.weldsPrimaryBarGroupBox.Controls.Add(this.afdiPrimaryBarEditBox);
            this.weldsPrimaryBarGroupBox.Controls.Add(this.afdePrimaryBarLabel);
            this.weldsPrimaryBarGroupBox.Controls.Add(this.afuePrimaryBarLabel);
            this.weldsPrimaryBarGroupBox.Controls.Add(this.afuiPrimaryBarLabel);
            this.weldsPrimaryBarGroupBox.Controls.Add(this.awPrimaryBarLabel);
            this.weldsPrimaryBarGroupBox.Controls.Add(this.afuiPrimaryBarEditBox);
            this.weldsPrimaryBarGroupBox.Controls.Add(this.afdePrimaryBarEditBox);
            this.weldsPrimaryBarGroupBox.Controls.Add(this.afuePrimaryBarEditBox);
            this.weldsPrimaryBarGroupBox.Controls.Add(this.awPrimaryBarEditBox);
            this.weldsPrimaryBarGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.weldsPrimaryBarGroupBox, "weldsPrimaryBarGroupBox");
            this.weldsPrimaryBarGroupBox.Name = "weldsPrimaryBarGroupBox";
            this.weldsPrimaryBarGroupBox.TabStop = false;
            // 
            // afdiPrimaryBarLabel
            // 
            resources.ApplyResources(this.afdiPrimaryBarLabel, "afdiPrimaryBarLabel");
            this.afdiPrimaryBarLabel.IndexCoeff = 0.9D;
            this.afdiPrimaryBarLabel.LeftAlign = false;
            this.afdiPrimaryBarLabel.Name = "afdiPrimaryBarLabel";
            // 
            // afdiPrimaryBarEditBox
            // 
            this.afdiPrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.afdiPrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.afdiPrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.afdiPrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.afdiPrimaryBarEditBox.Complex = false;
            this.afdiPrimaryBarEditBox.ComplexSeparator = "\u00A0";
            this.afdiPrimaryBarEditBox.ComplexSpaceSeparator = false;
            this.afdiPrimaryBarEditBox.ComplexUnitOnEnd = false;
            this.afdiPrimaryBarEditBox.CorrectValue = "";
            this.afdiPrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.afdiPrimaryBarEditBox.Epsilon = 0;
            this.afdiPrimaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.afdiPrimaryBarEditBox, "afdiPrimaryBarEditBox");
            this.afdiPrimaryBarEditBox.MaxTokens = 0;
            this.afdiPrimaryBarEditBox.MinTokens = 0;
            this.afdiPrimaryBarEditBox.Name = "afdiPrimaryBarEditBox";
            this.afdiPrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.afdiPrimaryBarEditBox.OriginalTextOnEnter = true;
            this.afdiPrimaryBarEditBox.RangeMax = 0;
            this.afdiPrimaryBarEditBox.RangeMin = 0;
            this.afdiPrimaryBarEditBox.RememberCorrect = true;
            this.afdiPrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.afdiPrimaryBarEditBox.RoundingIncrement = 0.01D;
            this.afdiPrimaryBarEditBox.Separator = ",";
            this.afdiPrimaryBarEditBox.Tag = "UC_SectionDim";
            this.afdiPrimaryBarEditBox.LostFocus += new System.EventHandler(this.afdiPrimaryBarEditBox_LostFocus);
            // 
            // afdePrimaryBarLabel
            // 
            resources.ApplyResources(this.afdePrimaryBarLabel, "afdePrimaryBarLabel");
            this.afdePrimaryBarLabel.IndexCoeff = 0.9D;
            this.afdePrimaryBarLabel.LeftAlign = false;
            this.afdePrimaryBarLabel.Name = "afdePrimaryBarLabel";
            // 
            // afuePrimaryBarLabel
            // 
            this.afuePrimaryBarLabel.IndexCoeff = 0.9D;
            this.afuePrimaryBarLabel.LeftAlign = false;
            resources.ApplyResources(this.afuePrimaryBarLabel, "afuePrimaryBarLabel");
            this.afuePrimaryBarLabel.Name = "afuePrimaryBarLabel";
            // 
            // afuiPrimaryBarLabel
            // 
            resources.ApplyResources(this.afuiPrimaryBarLabel, "afuiPrimaryBarLabel");
            this.afuiPrimaryBarLabel.IndexCoeff = 0.9D;
            this.afuiPrimaryBarLabel.LeftAlign = false;
            this.afuiPrimaryBarLabel.Name = "afuiPrimaryBarLabel";
            // 
            // awPrimaryBarLabel
            // 
            this.awPrimaryBarLabel.IndexCoeff = 0.9D;
            this.awPrimaryBarLabel.LeftAlign = false;
            resources.ApplyResources(this.awPrimaryBarLabel, "awPrimaryBarLabel");
            this.awPrimaryBarLabel.Name = "awPrimaryBarLabel";
            // 
            // afuiPrimaryBarEditBox
            // 
            this.afuiPrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.afuiPrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.afuiPrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.afuiPrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.afuiPrimaryBarEditBox.Complex = false;
            this.afuiPrimaryBarEditBox.ComplexSeparator = "\u00A0";
            this.afuiPrimaryBarEditBox.ComplexSpaceSeparator = false;
            this.afuiPrimaryBarEditBox.ComplexUnitOnEnd = false;
            this.afuiPrimaryBarEditBox.CorrectValue = "";
            this.afuiPrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.afuiPrimaryBarEditBox.Epsilon = 0;
            this.afuiPrimaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.afuiPrimaryBarEditBox, "afuiPrimaryBarEditBox");
            this.afuiPrimaryBarEditBox.MaxTokens = 0;
            this.afuiPrimaryBarEditBox.MinTokens = 0;
            this.afuiPrimaryBarEditBox.Name = "afuiPrimaryBarEditBox";
            this.afuiPrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.afuiPrimaryBarEditBox.OriginalTextOnEnter = true;
            this.afuiPrimaryBarEditBox.RangeMax = 0;
            this.afuiPrimaryBarEditBox.RangeMin = 0;
            this.afuiPrimaryBarEditBox.RememberCorrect = true;
            this.afuiPrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.afuiPrimaryBarEditBox.RoundingIncrement = 0.01D;
            this.afuiPrimaryBarEditBox.Separator = ",";
            this.afuiPrimaryBarEditBox.Tag = "UC_SectionDim";
            this.afuiPrimaryBarEditBox.LostFocus += new System.EventHandler(this.afuiPrimaryBarEditBox_LostFocus);
            // 
            // afdePrimaryBarEditBox
            // 
            this.afdePrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.afdePrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.afdePrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.afdePrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.afdePrimaryBarEditBox.Complex = false;
            this.afdePrimaryBarEditBox.ComplexSeparator = "\u00A0";
            this.afdePrimaryBarEditBox.ComplexSpaceSeparator = false;
            this.afdePrimaryBarEditBox.ComplexUnitOnEnd = false;
            this.afdePrimaryBarEditBox.CorrectValue = "";
            this.afdePrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.afdePrimaryBarEditBox.Epsilon = 0;
            this.afdePrimaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.afdePrimaryBarEditBox, "afdePrimaryBarEditBox");
            this.afdePrimaryBarEditBox.MaxTokens = 0;
            this.afdePrimaryBarEditBox.MinTokens = 0;
            this.afdePrimaryBarEditBox.Name = "afdePrimaryBarEditBox";
            this.afdePrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.afdePrimaryBarEditBox.OriginalTextOnEnter = true;
            this.afdePrimaryBarEditBox.RangeMax = 0;
            this.afdePrimaryBarEditBox.RangeMin = 0;
            this.afdePrimaryBarEditBox.RememberCorrect = true;
            this.afdePrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.afdePrimaryBarEditBox.RoundingIncrement = 0.01D;
            this.afdePrimaryBarEditBox.Separator = ",";
            this.afdePrimaryBarEditBox.Tag = "UC_SectionDim";
            this.afdePrimaryBarEditBox.LostFocus += new System.EventHandler(this.afdePrimaryBarEditBox_LostFocus);
            // 
            // lowerFlangeInternalLabel
            // 
            resources.ApplyResources(this.lowerFlangeInternalLabel, "lowerFlangeInternalLabel");
            this.lowerFlangeInternalLabel.Name = "lowerFlangeInternalLabel";
            // 
            // webLabel
            // 
            resources.ApplyResources(this.webLabel, "webLabel");
            this.webLabel.Name = "webLabel";
            // 
            // upperFlangeInternalLabel
            // 
            resources.ApplyResources(this.upperFlangeInternalLabel, "upperFlangeInternalLabel");
            this.upperFlangeInternalLabel.Name = "upperFlangeInternalLabel";
            // 
            // upperFlangeExternalLabel
            // 
            resources.ApplyResources(this.upperFlangeExternalLabel, "upperFlangeExternalLabel");
            this.upperFlangeExternalLabel.Name = "upperFlangeExternalLabel";
            // 
            // lowerFlangeExternalLabel
            // 
            resources.ApplyResources(this.lowerFlangeExternalLabel, "lowerFlangeExternalLabel");
            this.lowerFlangeExternalLabel.Name = "lowerFlangeExternalLabel";
            // 
            // weldsSecondaryBarGroupBox
            // 
            this.weldsSecondaryBarGroupBox.Controls.Add(this.afdiSecondaryBarLabel);
            this.weldsSecondaryBarGroupBox.Controls.Add(this.afdiSecondaryBarEditBox);
            this.weldsSecondaryBarGroupBox.Controls.Add(this.afdeSecondaryBarLabel);
            this.weldsSecondaryBarGroupBox.Controls.Add(this.afueSecondaryBarLabel);
            this.weldsSecondaryBarGroupBox.Controls.Add(this.afuiSecondaryBarLabel);
            this.weldsSecondaryBarGroupBox.Controls.Add(this.awSecondaryBarLabel);
            this.weldsSecondaryBarGroupBox.Controls.Add(this.afuiSecondaryBarEditBox);
            this.weldsSecondaryBarGroupBox.Controls.Add(this.afdeSecondaryBarEditBox);
            this.weldsSecondaryBarGroupBox.Controls.Add(this.afueSecondaryBarEditBox);
            this.weldsSecondaryBarGroupBox.Controls.Add(this.awSecondaryBarEditBox);
            this.weldsSecondaryBarGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.weldsSecondaryBarGroupBox, "weldsSecondaryBarGroupBox");
            this.weldsSecondaryBarGroupBox.Name = "weldsSecondaryBarGroupBox";
            this.weldsSecondaryBarGroupBox.TabStop = false;
            // 
            // afdiSecondaryBarLabel
            // 
            resources.ApplyResources(this.afdiSecondaryBarLabel, "afdiSecondaryBarLabel");
            this.afdiSecondaryBarLabel.IndexCoeff = 0.9D;
            this.afdiSecondaryBarLabel.LeftAlign = false;
            this.afdiSecondaryBarLabel.Name = "afdiSecondaryBarLabel";
            // 
            // afdiSecondaryBarEditBox
            // 
            this.afdiSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.afdiSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.afdiSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.afdiSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.afdiSecondaryBarEditBox.Complex = false;
            this.afdiSecondaryBarEditBox.ComplexSeparator = "\u00A0";
            this.afdiSecondaryBarEditBox.ComplexSpaceSeparator = false;
            this.afdiSecondaryBarEditBox.ComplexUnitOnEnd = false;
            this.afdiSecondaryBarEditBox.CorrectValue = "";
            this.afdiSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.afdiSecondaryBarEditBox.Epsilon = 0;
            this.afdiSecondaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.afdiSecondaryBarEditBox, "afdiSecondaryBarEditBox");
            this.afdiSecondaryBarEditBox.MaxTokens = 0;
            this.afdiSecondaryBarEditBox.MinTokens = 0;
            this.afdiSecondaryBarEditBox.Name = "afdiSecondaryBarEditBox";
            this.afdiSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.afdiSecondaryBarEditBox.OriginalTextOnEnter = true;
            this.afdiSecondaryBarEditBox.RangeMax = 0;
            this.afdiSecondaryBarEditBox.RangeMin = 0;
            this.afdiSecondaryBarEditBox.RememberCorrect = true;
            this.afdiSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.afdiSecondaryBarEditBox.RoundingIncrement = 0.01D;
            this.afdiSecondaryBarEditBox.Separator = ",";
            this.afdiSecondaryBarEditBox.Tag = "UC_SectionDim";
            // 
            // afdeSecondaryBarLabel
            // 
            resources.ApplyResources(this.afdeSecondaryBarLabel, "afdeSecondaryBarLabel");
            this.afdeSecondaryBarLabel.IndexCoeff = 0.9D;
            this.afdeSecondaryBarLabel.LeftAlign = false;
            this.afdeSecondaryBarLabel.Name = "afdeSecondaryBarLabel";
            // 
            // afueSecondaryBarLabel
            // 
            resources.ApplyResources(this.afueSecondaryBarLabel, "afueSecondaryBarLabel");
            this.afueSecondaryBarLabel.IndexCoeff = 0.9D;
            this.afueSecondaryBarLabel.LeftAlign = false;
            this.afueSecondaryBarLabel.Name = "afueSecondaryBarLabel";
            // 
            // afuiSecondaryBarLabel
            // 
            resources.ApplyResources(this.afuiSecondaryBarLabel, "afuiSecondaryBarLabel");
            this.afuiSecondaryBarLabel.IndexCoeff = 0.9D;
            this.afuiSecondaryBarLabel.LeftAlign = false;
            this.afuiSecondaryBarLabel.Name = "afuiSecondaryBarLabel";
            // 
            // awSecondaryBarLabel
            // 
            resources.ApplyResources(this.awSecondaryBarLabel, "awSecondaryBarLabel");
            this.awSecondaryBarLabel.IndexCoeff = 0.9D;
            this.awSecondaryBarLabel.LeftAlign = false;
            this.awSecondaryBarLabel.Name = "awSecondaryBarLabel";
            // 
            // afuiSecondaryBarEditBox
            // 
            this.afuiSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.afuiSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.afuiSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.afuiSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.afuiSecondaryBarEditBox.Complex = false;
            this.afuiSecondaryBarEditBox.ComplexSeparator = "\u00A0";
            this.afuiSecondaryBarEditBox.ComplexSpaceSeparator = false;
            this.afuiSecondaryBarEditBox.ComplexUnitOnEnd = false;
            this.afuiSecondaryBarEditBox.CorrectValue = "";
            this.afuiSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.afuiSecondaryBarEditBox.Epsilon = 0;
            this.afuiSecondaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.afuiSecondaryBarEditBox, "afuiSecondaryBarEditBox");
            this.afuiSecondaryBarEditBox.MaxTokens = 0;
            this.afuiSecondaryBarEditBox.MinTokens = 0;
            this.afuiSecondaryBarEditBox.Name = "afuiSecondaryBarEditBox";
            this.afuiSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.afuiSecondaryBarEditBox.OriginalTextOnEnter = true;
            this.afuiSecondaryBarEditBox.RangeMax = 0;
            this.afuiSecondaryBarEditBox.RangeMin = 0;
            this.afuiSecondaryBarEditBox.RememberCorrect = true;
            this.afuiSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.afuiSecondaryBarEditBox.RoundingIncrement = 0.01D;
            this.afuiSecondaryBarEditBox.Separator = ",";
            this.afuiSecondaryBarEditBox.Tag = "UC_SectionDim";
            // 
            // afdeSecondaryBarEditBox
            // 
            this.afdeSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.afdeSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.afdeSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.afdeSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.afdeSecondaryBarEditBox.Complex = false;
            this.afdeSecondaryBarEditBox.ComplexSeparator = "\u00A0";
            this.afdeSecondaryBarEditBox.ComplexSpaceSeparator = false;
            this.afdeSecondaryBarEditBox.ComplexUnitOnEnd = false;
            this.afdeSecondaryBarEditBox.CorrectValue = "";
            this.afdeSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.afdeSecondaryBarEditBox.Epsilon = 0;
            this.afdeSecondaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.afdeSecondaryBarEditBox, "afdeSecondaryBarEditBox");
            this.afdeSecondaryBarEditBox.MaxTokens = 0;
            this.afdeSecondaryBarEditBox.MinTokens = 0;
            this.afdeSecondaryBarEditBox.Name = "afdeSecondaryBarEditBox";
            this.afdeSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.afdeSecondaryBarEditBox.OriginalTextOnEnter = true;
            this.afdeSecondaryBarEditBox.RangeMax = 0;
            this.afdeSecondaryBarEditBox.RangeMin = 0;
            this.afdeSecondaryBarEditBox.RememberCorrect = true;
            this.afdeSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.afdeSecondaryBarEditBox.RoundingIncrement = 0.01D;
            this.afdeSecondaryBarEditBox.Separator = ",";
            this.afdeSecondaryBarEditBox.Tag = "UC_SectionDim";
            // 
            // afueSecondaryBarEditBox
            // 
            this.afueSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.afueSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.afueSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.afueSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.afueSecondaryBarEditBox.Complex = false;
            this.afueSecondaryBarEditBox.ComplexSeparator = "\u00A0";
            this.afueSecondaryBarEditBox.ComplexSpaceSeparator = false;
            this.afueSecondaryBarEditBox.ComplexUnitOnEnd = false;
            this.afueSecondaryBarEditBox.CorrectValue = "";
            this.afueSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.afueSecondaryBarEditBox.Epsilon = 0;
            this.afueSecondaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.afueSecondaryBarEditBox, "afueSecondaryBarEditBox");
            this.afueSecondaryBarEditBox.MaxTokens = 0;
            this.afueSecondaryBarEditBox.MinTokens = 0;
            this.afueSecondaryBarEditBox.Name = "afueSecondaryBarEditBox";
            this.afueSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.afueSecondaryBarEditBox.OriginalTextOnEnter = true;
            this.afueSecondaryBarEditBox.RangeMax = 0;
            this.afueSecondaryBarEditBox.RangeMin = 0;
            this.afueSecondaryBarEditBox.RememberCorrect = true;
            this.afueSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.afueSecondaryBarEditBox.RoundingIncrement = 0.01D;
            this.afueSecondaryBarEditBox.Separator = ",";
            this.afueSecondaryBarEditBox.Tag = "UC_SectionDim";
            // 
            // awSecondaryBarEditBox
            // 
            this.awSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.awSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.awSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.awSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.awSecondaryBarEditBox.Complex = false;
            this.awSecondaryBarEditBox.ComplexSeparator = "\u00A0";
            this.awSecondaryBarEditBox.ComplexSpaceSeparator = false;
            this.awSecondaryBarEditBox.ComplexUnitOnEnd = false;
            this.awSecondaryBarEditBox.CorrectValue = "";
            this.awSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.NumericEdit;
            this.awSecondaryBarEditBox.Epsilon = 0;
            this.awSecondaryBarEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.awSecondaryBarEditBox, "awSecondaryBarEditBox");
            this.awSecondaryBarEditBox.MaxTokens = 0;
            this.awSecondaryBarEditBox.MinTokens = 0;
            this.awSecondaryBarEditBox.Name = "awSecondaryBarEditBox";
            this.awSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.awSecondaryBarEditBox.OriginalTextOnEnter = true;
            this.awSecondaryBarEditBox.RangeMax = 0;
            this.awSecondaryBarEditBox.RangeMin = 0;
            this.awSecondaryBarEditBox.RememberCorrect = true;
            this.awSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.awSecondaryBarEditBox.RoundingIncrement = 0.01D;
            this.awSecondaryBarEditBox.Separator = ",";
            this.awSecondaryBarEditBox.Tag = "UC_SectionDim";
            // 
            // upperFlangeLabel
            // 
            resources.ApplyResources(this.upperFlangeLabel, "upperFlangeLabel");
            this.upperFlangeLabel.Name = "upperFlangeLabel";
            // 
            // lowerFlangeLabel
            // 
            resources.ApplyResources(this.lowerFlangeLabel, "lowerFlangeLabel");
            this.lowerFlangeLabel.Name = "lowerFlangeLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lowerFlangeLabel);
            this.Controls.Add(this.upperFlangeLabel);
            this.Controls.Add(this.weldsSecondaryBarGroupBox);
            this.Controls.Add(this.lowerFlangeInternalLabel);
            this.Controls.Add(this.webLabel);
            this.Controls.Add(this.upperFlangeInternalLabel);
            this.Controls.Add(this.upperFlangeExternalLabel);
            this.Controls.Add(this.lowerFlangeExternalLabel);
            this.Controls.Add(this.weldsPrimaryBarGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlWelds";
            this.VisibleChanged += new System.EventHandler(this.UserControlWelds_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.weldsPrimaryBarGroupBox.ResumeLayout(false);
            this.weldsPrimaryBarGroupBox.PerformLayout();
            this.weldsSecondaryBarGroupBox.ResumeLayout(false);
            this.weldsSecondaryBarGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
