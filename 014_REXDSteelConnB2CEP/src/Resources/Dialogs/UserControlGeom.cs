/*
 * A WinForms user control for the geometry page of a beam-to-column joint dialog. It shows column
 * and beam section dimensions, edits the beam angle, chooses bolted or welded fixing, and sets a
 * default component material. SetDialog_* copies the shared ThisData object into the controls, and
 * SetData_* copies the edited values back. Each has a common part plus variants for element
 * controls, Robot and ASD. The InitializeControl_* and SetLayout_* pair that ran decides which
 * child element controls exist. Event handlers write changes straight into ThisData and make the
 * bracket, plate, weld and stiffener controls refresh their pictures or materials.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using REX.Common;
using RobotOM;
using REX.Common.Robot.Components;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
    /// <summary>
    /// Class represents usercontrol for geometrical dialog
    /// </summary>
    class UserControlGeom : UserControlBaseClass
    {
        #region Members

        /// <summary>
        /// Created and placed in jointNoNamePanel only by InitializeControl_Robot, so it is null on
        /// the code-independent path.
        /// </summary>
        public UserControlJointNoName m_ControlRobotJointNoName;

        /// <summary>
        /// Defines fixing type - flag true - welded, flag false - bolted
        /// </summary>
        bool m_welded;

        /// <summary>
        /// Main elem USC
        /// </summary>
        UserControlRevitElem m_ControlMainElem;

        /// <summary>
        /// Second elem USC
        /// </summary>
        UserControlRevitElem m_ControlSecondElem;

        /// <summary>
        /// Column elem USC
        /// </summary>
        UserControlRobotElemWithLabels m_ControlColumnElem;

        /// <summary>
        /// Beam elem USC
        /// </summary>
        UserControlRobotElemWithLabels m_ControlBeamElem;

        /// <summary>
        /// True while SetDialog_Common pushes data into the controls, so the CheckedChanged and
        /// SelectedIndexChanged handlers it triggers return early instead of writing back into
        /// ThisData or redrawing.
        /// </summary>
        private bool onSetDialogFlag = false;

        #endregion

        //----------------------------------------------------------------

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public UserControlGeom(REXExtension Ext)
            : base(Ext)
        {
            // Sets the default before any handler or SetProperPicture can read it, which means
            // bolted until SetDialog_Common loads the stored value.
            m_welded = false;

            // Must come before InitializeControl, because the initialization methods register the
            // edit boxes and add child controls into panels that InitializeComponent creates.
            this.InitializeComponent();
            InitializeControl();
        }

        #endregion

        //---------------------------------------------------

        #region methods

        private void sectionButton_Click(Object sender, System.EventArgs e)
        {
            // Wired to the section buttons of both Robot element controls in SetLayout_Robot, so a
            // section change makes the bracket and plate widths be set again.
            ThisExtension.ControlBrackets.SetBracketWidth();
            ThisExtension.ControlPlates.SetPlateWidth();
        }

        /// <summary>
        /// Runs whenever boltedRadio's checked state changes in either direction, but it always
        /// records bolted fixing; the visibility of the layout items follows the radio's current
        /// Checked value.
        /// </summary>
        private void boldedRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.onSetDialogFlag)
                return;

            m_welded = false;
            // Updates the shared data at once, so pages reading isBolted see the new fixing before
            // SetData_Common runs.
            ThisData.Global.isBolted = true;
            // m_welded must be set first because SetProperPicture picks the welded or bolted image
            // from it.
            SetProperPicture();

            //Show bolts parameters except from the case bbsBeam(Column) bolting
            ThisExtension.Layout.GetItem("L3").Visible = boltedRadio.Checked;
            // Layout items L3 and L4 are shown only while bolted is checked.
            ThisExtension.Layout.GetItem("L4").Visible = boltedRadio.Checked;

            // L7 is toggled only in Robot context with connection code 508; in all other cases its
            // visibility is left as it was.
            if ((IsRobotContext) && ((int)ThisConnectionExtension.CodeNumber == 508))//For type bb bolted/welded is set for col and beam separatekey
                ThisExtension.Layout.GetItem("L7").Visible = boltedRadio.Checked;

            // Visibility changes take effect only after the layout is set up again.
            ThisExtension.Layout.Setup();
        }
        /// <summary>
        /// Mirror of the bolted handler; it always records welded fixing and hides L3 and L4 (and
        /// L7 under the same Robot condition) while welded is checked.
        /// </summary>
        private void weldedRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.onSetDialogFlag)
                return;

            m_welded = true;
            ThisData.Global.isBolted = false;
            SetProperPicture();

            //Show bolts parameters
            ThisExtension.Layout.GetItem("L3").Visible = !weldedRadio.Checked;
            ThisExtension.Layout.GetItem("L4").Visible = !weldedRadio.Checked;

            if ((IsRobotContext) && ((int)ThisConnectionExtension.CodeNumber == 508))//For type bb bolted/welded is set for col and beam separatekey
                ThisExtension.Layout.GetItem("L7").Visible = !weldedRadio.Checked;

            ThisExtension.Layout.Setup();
        }

        /// <summary>
        /// Stores the checkbox state as the flag that turns the default component material on or
        /// off. The sender is cast to CheckBox, so this handler expects to be called by the
        /// checkbox event.
        /// </summary>
        void elemsMaterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.onSetDialogFlag)
                return;

            CheckBox CB = sender as CheckBox;
            ThisData.Global.isDefComponentMaterialSet = CB.Checked;
            SetMaterCombos();
        }

        /// <summary>
        /// Stores the selected material name, then passes the selection to the component pages if
        /// the default-material flag is on.
        /// </summary>
        private void elemsMaterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.onSetDialogFlag)
                return;

            ThisData.Global.defComponentMaterialName = elemsMaterCombo.Text;
            SetMaterCombos();
        }

        /// <summary>
        /// Enables the combo from the flag. Only when the flag is set does it push the combo's
        /// selected index to the plate, bracket and stiffener controls; turning the flag off
        /// changes nothing on those pages.
        /// </summary>
        private void SetMaterCombos()
        {
            EnableElemsMaterCombo();

            if (ThisData.Global.isDefComponentMaterialSet)
            {
                ThisExtension.ControlPlates.SetComponentMaterials(elemsMaterCombo.SelectedIndex);
                ThisExtension.ControlBrackets.SetComponentMaterials(elemsMaterCombo.SelectedIndex);
                ThisExtension.ControlStiffeners.SetComponentMaterials(elemsMaterCombo.SelectedIndex);
            }
        }

        /// <summary>
        /// Method: Set proper picture as joint info
        /// </summary>
        private void SetProperPicture()
        {
            // Draws onto a fresh bitmap the size of the picture box; a knee type that matches
            // neither case leaves it blank.
            Bitmap bm = new Bitmap(this.pictureBox.Width, this.pictureBox.Height);
            Graphics pg = Graphics.FromImage(bm);

            // kneeType selects the image set and m_welded selects the welded or bolted variant,
            // which gives four possible images.
            switch (ThisData.Global.kneeType)
            {
                case Data.GlobalParams.Type.beam2column:
                    {
                        if (m_welded)
                            pg.DrawImage(Properties.Resources.BMP_BC_geom_welded, 0, 0);
                        else
                            pg.DrawImage(Properties.Resources.BMP_BC_geom_bolted, 0, 0);
                        break;
                    }
                case Data.GlobalParams.Type.beam2column_continue:
                    {
                        if (m_welded)
                        {
                            pg.DrawImage(Properties.Resources.BMP_picture_geom_welds, 0, 0);
                        }
                        else
                        {
                            pg.DrawImage(Properties.Resources.BMP_picture_geom_bolds, 0, 0);
                        }
                        break;
                    }
            }

            // The geometry picture is replaced first; then the other component pages redraw,
            // because their pictures also depend on the fixing type.
            this.pictureBox.Image = bm;

            ThisExtension.ControlBrackets.SetProperPicture();
            ThisExtension.ControlWelds.SetProperPicture();
            ThisExtension.ControlPlates.SetProperPicture();
            ThisExtension.ControlStiffeners.SetProperPicture();
        }

        private void EnableElemsMaterCombo()
        {
            elemsMaterCombo.Enabled = this.ThisData.Global.isDefComponentMaterialSet;
        }

        #region UC initialization

        /// <summary>
        /// Registers each section dimension edit as a length unit object and the angle edit as an
        /// angle unit object, so DFM can convert values between stored and displayed units.
        /// </summary>
        protected override void InitializeControl_Common()
        {
            EUnitType unitType = EUnitType.UT_Length;
            int capacity = 1;
            DFM.AddUnitObject(hcEdit, unitType, capacity);
            DFM.AddUnitObject(bcEdit, unitType, capacity);
            DFM.AddUnitObject(twcEdit, unitType, capacity);
            DFM.AddUnitObject(tfcEdit, unitType, capacity);
            DFM.AddUnitObject(rcEdit, unitType, capacity);
            DFM.AddUnitObject(hbEdit, unitType, capacity);
            DFM.AddUnitObject(bbEdit, unitType, capacity);
            DFM.AddUnitObject(twbEdit, unitType, capacity);
            DFM.AddUnitObject(tfbEdit, unitType, capacity);
            DFM.AddUnitObject(rbEdit, unitType, capacity);

            DFM.AddUnitObject(this.angleEditBox, EUnitType.UT_Angle, 1);
        }

        /// <summary>
        /// Code-independent path: creates the main and second element controls and places them in
        /// the column and beam panels. The SetData, SetDialog and SetLayout methods for this path
        /// and for ASD use these instances.
        /// </summary>
        protected override void InitializeControl_CodeIndependent()
        {
            this.InitializeControl_Common();

            m_ControlMainElem = new UserControlRevitElem(ThisExtension, UserControlRevitElem.ElemType.MAIN);
            m_ControlSecondElem = new UserControlRevitElem(ThisExtension, UserControlRevitElem.ElemType.SECOND);

            columnElemPanel.Controls.Add(m_ControlMainElem);
            beamElemPanel.Controls.Add(m_ControlSecondElem);
        }

        /// <summary>
        /// Robot path: creates the joint name/number control and the two Robot element controls for
        /// the column and beam components. They are the only instances used by SetData_Robot,
        /// SetDialog_Robot and SetLayout_Robot.
        /// </summary>
        protected override void InitializeControl_Robot()
        {
            this.InitializeControl_Common();

            m_ControlRobotJointNoName = new UserControlJointNoName(ThisExtension);
            jointNoNamePanel.Controls.Add(m_ControlRobotJointNoName);

            m_ControlColumnElem = new UserControlRobotElemWithLabels(ThisExtension, IRJointComponentType.J_CT_COLUMN);
            columnElemPanel.Controls.Add(m_ControlColumnElem);

            m_ControlBeamElem = new UserControlRobotElemWithLabels(ThisExtension, IRJointComponentType.J_CT_BEAM);
            beamElemPanel.Controls.Add(m_ControlBeamElem);
        }

        #endregion

        /// <summary>
        /// Method : Query object for further work with user control for type not defined
        /// </summary>
        /// <param name="query">define the query</param>
        /// <param name="args">define the query argument</param>
        /// <returns>the result of query</returns>
        protected override object Query_Common(string query, params object[] args)
        {
            // No query is handled here; every query string gives null.
            object result = null;

            return result;
        }

        #region UC data setting

        /// <summary>
        /// Method : Set type not defined data into data object
        /// </summary>
        protected override void SetData_Common()
        {
            // Only the angle and the fixing type are read back; the column and beam dimension
            // edits are filled in SetDialog_Common but not read here.
            this.ThisData.Beam.angle = this.ThisExtension.DFM.GetDataBase(this.angleEditBox);

            this.ThisData.Global.isBolted = this.boltedRadio.Checked;
        }

        /// <summary>
        /// Each path writes the common values first and then lets its own child controls write
        /// their data.
        /// </summary>
        protected override void SetData_CodeIndependent()
        {
            this.SetData_Common();

            m_ControlMainElem.SetData();
            m_ControlSecondElem.SetData();
        }

        protected override void SetData_Robot()
        {
            this.SetData_Common();

            m_ControlRobotJointNoName.SetData();

            m_ControlColumnElem.SetData();
            m_ControlBeamElem.SetData();
        }

        #endregion

        #region UC dialog setting

        protected override void SetDialog_Common()
        {
            // Set before any control value changes so that the radio, combo and checkbox events
            // raised by the assignments below do not run their handlers.
            this.onSetDialogFlag = true;

            this.DFM.SetDataBase(this.hcEdit, this.ThisData.Column.Dimens.h);
            this.DFM.SetDataBase(this.bcEdit, this.ThisData.Column.Dimens.b);
            this.DFM.SetDataBase(this.twcEdit, this.ThisData.Column.Dimens.tw);
            this.DFM.SetDataBase(this.tfcEdit, this.ThisData.Column.Dimens.tf);
            this.DFM.SetDataBase(this.rcEdit, this.ThisData.Column.Dimens.r);

            this.DFM.SetDataBase(this.hbEdit, this.ThisData.Beam.Section.Dimens.h);
            this.DFM.SetDataBase(this.bbEdit, this.ThisData.Beam.Section.Dimens.b);
            this.DFM.SetDataBase(this.twbEdit, this.ThisData.Beam.Section.Dimens.tw);
            this.DFM.SetDataBase(this.tfbEdit, this.ThisData.Beam.Section.Dimens.tf);
            this.DFM.SetDataBase(this.rbEdit, this.ThisData.Beam.Section.Dimens.r);
            this.DFM.SetDataBase(this.angleEditBox, this.ThisData.Beam.angle);
            // Both radios are assigned explicitly so the pair matches the stored flag, whatever
            // state the designer left them in.
            this.boltedRadio.Checked = this.ThisData.Global.isBolted;
            this.weldedRadio.Checked = !this.ThisData.Global.isBolted;
            m_welded = !this.ThisData.Global.isBolted;
            // The angle can be edited only when the data did not come from the structure;
            // SetDialog_ASD turns it off in every case.
            this.angleEditBox.Enabled = !this.ThisData.Global.isFromStructure;

            // This selects an entry only if the stored name is among the items that
            // SetLayout_Common added, so the layout must be set before the dialog.
            elemsMaterCombo.SelectedItem = ThisData.Global.defComponentMaterialName;

            this.SetProperPicture();
            this.EnableElemsMaterCombo();
            // Assigned while the guard is still on, so component materials are not pushed to the
            // other pages while the dialog is loading.
            this.elemsMaterCheckBox.Checked = ThisData.Global.isDefComponentMaterialSet;
            // The guard is cleared before the explicit handler call below; otherwise the call
            // would return at once and the bolt item visibility would not be applied.
            this.onSetDialogFlag = false;

            //Initial checking bolted/welded radios - show/hide bolt controls
            if (ThisData.Global.isBolted)
                boldedRadio_CheckedChanged(null, null);
            else
                weldedRadio_CheckedChanged(null, null);
        }

        protected override void SetDialog_CodeIndependent()
        {
            this.SetDialog_Common();

            m_ControlMainElem.SetDialog();
            m_ControlSecondElem.SetDialog();
            // In this mode the element controls display data only and cannot be edited.
            m_ControlMainElem.Enabled = false;
            m_ControlSecondElem.Enabled = false;
        }

        protected override void SetDialog_Robot()
        {
            SetDialog_Common();

            m_ControlRobotJointNoName.SetDialog();

            // The column and beam controls get their joint members and joint info from the current
            // factory, cast to RobotB2CEPFactory; this assumes the Robot path always runs with
            // that factory.
            m_ControlColumnElem.SetDialog(((RobotB2CEPFactory)CurrentFactory).JointKnee.Column, ((RobotB2CEPFactory)CurrentFactory).JointInfo);
            // Only for the beam2column knee type does each element control also get the other
            // member's section as its second profile: the column gets the beam, and the beam gets
            // the column.
            if (ThisData.Global.kneeType == REX.DSteelConnB2CEP.Data.GlobalParams.Type.beam2column)
                m_ControlColumnElem.SetSecondProfile(ThisData.Beam.Section, ((RobotB2CEPFactory)CurrentFactory).JointKnee.Beam, ((RobotB2CEPFactory)CurrentFactory).m_RobotApp, ThisExtension.Units);
            m_ControlBeamElem.SetDialog(((RobotB2CEPFactory)CurrentFactory).JointKnee.Beam, ((RobotB2CEPFactory)CurrentFactory).JointInfo);
            if (ThisData.Global.kneeType == REX.DSteelConnB2CEP.Data.GlobalParams.Type.beam2column)
                m_ControlBeamElem.SetSecondProfile(ThisData.Column, ((RobotB2CEPFactory)CurrentFactory).JointKnee.Column, ((RobotB2CEPFactory)CurrentFactory).m_RobotApp, ThisExtension.Units);

            // Only the column control is locked for data from the structure; the beam control
            // stays enabled.
            this.m_ControlColumnElem.Enabled = !this.ThisData.Global.isFromStructure;

        }

        /// <summary>
        /// Reuses the element controls created on the code-independent path, so those instances
        /// must exist before the ASD dialog is set.
        /// </summary>
        protected override void SetDialog_ASD()
        {
            SetDialog_Common();

            m_ControlMainElem.SetDialog_ASD();
            m_ControlSecondElem.SetDialog_ASD();
            m_ControlMainElem.Enabled = false;
            m_ControlSecondElem.Enabled = false;

            this.angleEditBox.Enabled = false;
        }

        #endregion

        #region UC layout

        /// <summary>
        /// Loads the available material names into the material combo and updates the unit captions
        /// on this control.
        /// </summary>
        protected override void SetLayout_Common()
        {
            this.elemsMaterCombo.Items.AddRange(this.ThisData.Global.availableMaterials);
            REXTools.UpdateUnitName(ThisExtension, this);
        }

        /// <summary>
        /// Method : Set the layout for standard Revit mode
        /// </summary>
        protected override void SetLayout_CodeIndependent()
        {
            // The child layouts are set before the common layout, which fills the material combo.
            m_ControlMainElem.SetLayout();
            m_ControlSecondElem.SetLayout();

            SetLayout_Common();
        }

        /// <summary>
        /// Method : Set the layout for standard Robot mode
        /// </summary>
        protected override void SetLayout_Robot()
        {
            m_ControlRobotJointNoName.SetLayout();

            // Passes the base SetDialog as a delegate, so the element controls can call for the
            // whole dialog to be filled again from ThisData.
            m_ControlColumnElem.SetLayout(ThisData.Column, new SetDialogDelegate(base.SetDialog));
            m_ControlBeamElem.SetLayout(ThisData.Beam.Section, new SetDialogDelegate(base.SetDialog));

            // Hooks the section buttons inside both element controls to sectionButton_Click; this
            // works only after SetLayout has given each element control its section data.
            m_ControlColumnElem.usrCtrlProfileLabels.sectionButton.Click += new System.EventHandler(this.sectionButton_Click);
            m_ControlBeamElem.usrCtrlProfileLabels.sectionButton.Click += new System.EventHandler(this.sectionButton_Click);

            SetLayout_Common();
        }
        #endregion

        #endregion

        //---------------------------------------------------

        #region Ovverrided methods

        /// <summary>
        /// The dispose method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only for an explicit dispose; base.Dispose then
            // releases the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Object model

        /// <summary>
        /// Index labels placed beside the text labels in the column and beam group boxes;
        /// code-behind does not read them after InitializeComponent.
        /// </summary>
        private REX.Common.Engine.Controls.REXIndexLabel bfcIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel hcIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel rcIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tfcIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel twcIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel hbIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel twbIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel bfbIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tfbIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel rbIndexLabel;
        private Panel jointNoNamePanel;
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox mainElemGroup;
        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.GroupBox fixTypeGroup;
        private System.Windows.Forms.RadioButton weldedRadio;
        private System.Windows.Forms.RadioButton boltedRadio;
        private System.Windows.Forms.GroupBox secondElemGroup;
        private REX.Controls.Forms.REXEditBox twcEdit;
        private REX.Controls.Forms.REXEditBox bcEdit;
        private REX.Controls.Forms.REXEditBox hcEdit;
        private REX.Controls.Forms.REXEditBox rcEdit;
        private REX.Controls.Forms.REXEditBox tfcEdit;
        private System.Windows.Forms.Label tfcTextLabel;
        private System.Windows.Forms.Label twcTextLabel;
        private System.Windows.Forms.Label bcTextLabel;
        private System.Windows.Forms.Label hcTextLabel;
        private System.Windows.Forms.Label rcTextLabel;
        private System.Windows.Forms.Label rbTextLabel;
        private System.Windows.Forms.Label tfbTextLabel;
        private System.Windows.Forms.Label twbTextLabel;
        private REX.Controls.Forms.REXEditBox hbEdit;
        private System.Windows.Forms.Label bbTextLabel;
        private REX.Controls.Forms.REXEditBox rbEdit;
        private System.Windows.Forms.Label hbTextLabel;
        private REX.Controls.Forms.REXEditBox bbEdit;
        private REX.Controls.Forms.REXEditBox twbEdit;
        private REX.Controls.Forms.REXEditBox tfbEdit;
        private Label angleLabel;
        private Label angleLabel2;
        private REX.Controls.Forms.REXEditBox angleEditBox;
        private Label angleLabel3;
        private Panel columnElemPanel;
        private Panel beamElemPanel;

        /// <summary>
        /// Checkbox and combo for the default component material; their events are guarded by
        /// onSetDialogFlag like the radios.
        /// </summary>
        private CheckBox elemsMaterCheckBox;
        private ComboBox elemsMaterCombo;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeom));
            this.mainElemGroup = new System.Windows.Forms.GroupBox();
            this.rcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tfcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.twcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bfcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.columnElemPanel = new System.Windows.Forms.Panel();
            this.rcTextLabel = new System.Windows.Forms.Label();
            this.tfcTextLabel = new System.Windows.Forms.Label();
            this.twcTextLabel = new System.Windows.Forms.Label();
            this.bcTextLabel = new System.Windows.Forms.Label();
            this.hcTextLabel = new System.Windows.Forms.Label();
            this.hcEdit = new REX.Controls.Forms.REXEditBox();
            this.rcEdit = new REX.Controls.Forms.REXEditBox();
            this.bcEdit = new REX.Controls.Forms.REXEditBox();
            this.tfcEdit = new REX.Controls.Forms.REXEditBox();
            this.twcEdit = new REX.Controls.Forms.REXEditBox();
            this.fixTypeGroup = new System.Windows.Forms.GroupBox();
            this.weldedRadio = new System.Windows.Forms.RadioButton();
            this.boltedRadio = new System.Windows.Forms.RadioButton();
            this.secondElemGroup = new System.Windows.Forms.GroupBox();
            this.rbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tfbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.twbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bfbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.beamElemPanel = new System.Windows.Forms.Panel();
            this.angleLabel = new System.Windows.Forms.Label();
            this.rbTextLabel = new System.Windows.Forms.Label();
            this.tfbTextLabel = new System.Windows.Forms.Label();
            this.angleLabel2 = new System.Windows.Forms.Label();
            this.twbTextLabel = new System.Windows.Forms.Label();
            this.hbEdit = new REX.Controls.Forms.REXEditBox();
            this.bbTextLabel = new System.Windows.Forms.Label();
            this.angleEditBox = new REX.Controls.Forms.REXEditBox();
            this.rbEdit = new REX.Controls.Forms.REXEditBox();
            this.hbTextLabel = new System.Windows.Forms.Label();
            this.bbEdit = new REX.Controls.Forms.REXEditBox();
            this.twbEdit = new REX.Controls.Forms.REXEditBox();
            this.angleLabel3 = new System.Windows.Forms.Label();
            this.tfbEdit = new REX.Controls.Forms.REXEditBox();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.elemsMaterCheckBox = new System.Windows.Forms.CheckBox();
            this.elemsMaterCombo = new System.Windows.Forms.ComboBox();
            this.jointNoNamePanel = new System.Windows.Forms.Panel();
            this.mainElemGroup.SuspendLayout();
            this.fixTypeGroup.SuspendLayout();
            this.secondElemGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainElemGroup
            // 
            this.mainElemGroup.Controls.Add(this.rcIndexLabel);
            this.mainElemGroup.Controls.Add(this.tfcIndexLabel);
            this.mainElemGroup.Controls.Add(this.twcIndexLabel);
            this.mainElemGroup.Controls.Add(this.bfcIndexLabel);
            this.mainElemGroup.Controls.Add(this.hcIndexLabel);
            this.mainElemGroup.Controls.Add(this.columnElemPanel);
            this.mainElemGroup.Controls.Add(this.rcTextLabel);
            this.mainElemGroup.Controls.Add(this.tfcTextLabel);
            this.mainElemGroup.Controls.Add(this.twcTextLabel);
            this.mainElemGroup.Controls.Add(this.bcTextLabel);
            this.mainElemGroup.Controls.Add(this.hcTextLabel);
            this.mainElemGroup.Controls.Add(this.hcEdit);
            this.mainElemGroup.Controls.Add(this.rcEdit);
            this.mainElemGroup.Controls.Add(this.bcEdit);
            this.mainElemGroup.Controls.Add(this.tfcEdit);
            this.mainElemGroup.Controls.Add(this.twcEdit);
            this.mainElemGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.mainElemGroup, "mainElemGroup");
            this.mainElemGroup.Name = "mainElemGroup";
            this.mainElemGroup.TabStop = false;
            // 
            // rcIndexLabel
            // 
            this.rcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.rcIndexLabel.IndexCoeff = 0.9D;
            this.rcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.rcIndexLabel, "rcIndexLabel");
            this.rcIndexLabel.Name = "rcIndexLabel";
            // 
            // tfcIndexLabel
            // 
            this.tfcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.tfcIndexLabel.IndexCoeff = 0.9D;
            this.tfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tfcIndexLabel, "tfcIndexLabel");
            this.tfcIndexLabel.Name = "tfcIndexLabel";
            // 
            // twcIndexLabel
            // 
            this.twcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.twcIndexLabel.IndexCoeff = 0.9D;
            this.twcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.twcIndexLabel, "twcIndexLabel");
            this.twcIndexLabel.Name = "twcIndexLabel";
            // 
            // bfcIndexLabel
            // 
            this.bfcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.bfcIndexLabel.IndexCoeff = 0.9D;
            this.bfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bfcIndexLabel, "bfcIndexLabel");
            this.bfcIndexLabel.Name = "bfcIndexLabel";
            // 
            // hcIndexLabel
            // 
            this.hcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.hcIndexLabel.IndexCoeff = 0.9D;
            this.hcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hcIndexLabel, "hcIndexLabel");
            this.hcIndexLabel.Name = "hcIndexLabel";
            // 
            // columnElemPanel
            // 
            resources.ApplyResources(this.columnElemPanel, "columnElemPanel");
            this.columnElemPanel.Name = "columnElemPanel";
            // 
            // rcTextLabel
            // 
            resources.ApplyResources(this.rcTextLabel, "rcTextLabel");
            this.rcTextLabel.Name = "rcTextLabel";
            // 
            // tfcTextLabel
            // 
            resources.ApplyResources(this.tfcTextLabel, "tfcTextLabel");
            this.tfcTextLabel.Name = "tfcTextLabel";
            // 
            // twcTextLabel
            // 
            resources.ApplyResources(this.twcTextLabel, "twcTextLabel");
            this.twcTextLabel.Name = "twcTextLabel";
            // 
            // bcTextLabel
            // 
            resources.ApplyResources(this.bcTextLabel, "bcTextLabel");
            this.bcTextLabel.Name = "bcTextLabel";
            // 
            // hcTextLabel
            // 
            resources.ApplyResources(this.hcTextLabel, "hcTextLabel");
            this.hcTextLabel.Name = "hcTextLabel";
            // 
            // hcEdit
            // 
            this.hcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.hcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.hcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hcEdit.Complex = false;
            this.hcEdit.ComplexSeparator = "\u00A0";
            this.hcEdit.ComplexSpaceSeparator = false;
            this.hcEdit.ComplexUnitOnEnd = false;
            this.hcEdit.CorrectValue = "";
            this.hcEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.hcEdit.Epsilon = 0D;
            this.hcEdit.InvalidCharacters = "";
            resources.ApplyResources(this.hcEdit, "hcEdit");
            this.hcEdit.MaxTokens = 0;
            this.hcEdit.MinTokens = 0;
            this.hcEdit.Name = "hcEdit";
            this.hcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.hcEdit.OriginalTextOnEnter = true;
            this.hcEdit.RangeMax = 0D;
            this.hcEdit.RangeMin = 0D;
            this.hcEdit.RememberCorrect = true;
            this.hcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.hcEdit.RoundingIncrement = 1E-08D;
            this.hcEdit.Separator = ".";
            this.hcEdit.Tag = "UC_SectionDim";
            // 
            // rcEdit
            // 
            this.rcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.rcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.rcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.rcEdit.Complex = false;
            this.rcEdit.ComplexSeparator = "\u00A0";
            this.rcEdit.ComplexSpaceSeparator = false;
            this.rcEdit.ComplexUnitOnEnd = false;
            this.rcEdit.CorrectValue = "";
            this.rcEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.rcEdit.Epsilon = 0D;
            this.rcEdit.InvalidCharacters = "";
            resources.ApplyResources(this.rcEdit, "rcEdit");
            this.rcEdit.MaxTokens = 0;
            this.rcEdit.MinTokens = 0;
            this.rcEdit.Name = "rcEdit";
            this.rcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.rcEdit.OriginalTextOnEnter = true;
            this.rcEdit.RangeMax = 0D;
            this.rcEdit.RangeMin = 0D;
            this.rcEdit.RememberCorrect = true;
            this.rcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.rcEdit.RoundingIncrement = 0.01D;
            this.rcEdit.Separator = ",";
            this.rcEdit.Tag = "UC_SectionDim";
            // 
            // bcEdit
            // 
            this.bcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.bcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.bcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bcEdit.Complex = false;
            this.bcEdit.ComplexSeparator = "\u00A0";
            this.bcEdit.ComplexSpaceSeparator = false;
            this.bcEdit.ComplexUnitOnEnd = false;
            this.bcEdit.CorrectValue = "";
            this.bcEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.bcEdit.Epsilon = 0D;
            this.bcEdit.InvalidCharacters = "";
            resources.ApplyResources(this.bcEdit, "bcEdit");
            this.bcEdit.MaxTokens = 0;
            this.bcEdit.MinTokens = 0;
            this.bcEdit.Name = "bcEdit";
            this.bcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.bcEdit.OriginalTextOnEnter = true;
            this.bcEdit.RangeMax = 0D;
            this.bcEdit.RangeMin = 0D;
            this.bcEdit.RememberCorrect = true;
            this.bcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.bcEdit.RoundingIncrement = 0.01D;
            this.bcEdit.Separator = ",";
            this.bcEdit.Tag = "UC_SectionDim";
            // 
            // tfcEdit
            // 
            this.tfcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.tfcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tfcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tfcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tfcEdit.Complex = false;
            this.tfcEdit.ComplexSeparator = "\u00A0";
            this.tfcEdit.ComplexSpaceSeparator = false;
            this.tfcEdit.ComplexUnitOnEnd = false;
            this.tfcEdit.CorrectValue = "";
            this.tfcEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.tfcEdit.Epsilon = 0D;
            this.tfcEdit.InvalidCharacters = "";
            resources.ApplyResources(this.tfcEdit, "tfcEdit");
            this.tfcEdit.MaxTokens = 0;
            this.tfcEdit.MinTokens = 0;
            this.tfcEdit.Name = "tfcEdit";
            this.tfcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.tfcEdit.OriginalTextOnEnter = true;
            this.tfcEdit.RangeMax = 0D;
            this.tfcEdit.RangeMin = 0D;
            this.tfcEdit.RememberCorrect = true;
            this.tfcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.tfcEdit.RoundingIncrement = 0.01D;
            this.tfcEdit.Separator = ",";
            this.tfcEdit.Tag = "UC_SectionDim";
            // 
            // twcEdit
            // 
            this.twcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.twcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.twcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.twcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.twcEdit.Complex = false;
            this.twcEdit.ComplexSeparator = "\u00A0";
            this.twcEdit.ComplexSpaceSeparator = false;
            this.twcEdit.ComplexUnitOnEnd = false;
            this.twcEdit.CorrectValue = "";
            this.twcEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.twcEdit.Epsilon = 0D;
            this.twcEdit.InvalidCharacters = "";
            resources.ApplyResources(this.twcEdit, "twcEdit");
            this.twcEdit.MaxTokens = 0;
            this.twcEdit.MinTokens = 0;
            this.twcEdit.Name = "twcEdit";
            this.twcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.twcEdit.OriginalTextOnEnter = true;
            this.twcEdit.RangeMax = 0D;
            this.twcEdit.RangeMin = 0D;
            this.twcEdit.RememberCorrect = true;
            this.twcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.twcEdit.RoundingIncrement = 0.01D;
            this.twcEdit.Separator = ",";
            this.twcEdit.Tag = "UC_SectionDim";
            // 
            // fixTypeGroup
            // 
            this.fixTypeGroup.BackColor = System.Drawing.SystemColors.Control;
            this.fixTypeGroup.Controls.Add(this.weldedRadio);
            this.fixTypeGroup.Controls.Add(this.boltedRadio);
            this.fixTypeGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.fixTypeGroup, "fixTypeGroup");
            this.fixTypeGroup.Name = "fixTypeGroup";
            this.fixTypeGroup.TabStop = false;
            // 
            // weldedRadio
            // 
            resources.ApplyResources(this.weldedRadio, "weldedRadio");
            this.weldedRadio.Name = "weldedRadio";
            this.weldedRadio.TabStop = true;
            this.weldedRadio.UseVisualStyleBackColor = true;
            this.weldedRadio.CheckedChanged += new System.EventHandler(this.weldedRadio_CheckedChanged);
            // 
            // boltedRadio
            // 
            resources.ApplyResources(this.boltedRadio, "boltedRadio");
            this.boltedRadio.Name = "boltedRadio";
            this.boltedRadio.TabStop = true;
            this.boltedRadio.UseVisualStyleBackColor = true;
            this.boltedRadio.CheckedChanged += new System.EventHandler(this.boldedRadio_CheckedChanged);
            // 
            // secondElemGroup
            // 
            this.secondElemGroup.Controls.Add(this.rbIndexLabel);
            this.secondElemGroup.Controls.Add(this.tfbIndexLabel);
            this.secondElemGroup.Controls.Add(this.twbIndexLabel);
            this.secondElemGroup.Controls.Add(this.bfbIndexLabel);
            this.secondElemGroup.Controls.Add(this.hbIndexLabel);
            this.secondElemGroup.Controls.Add(this.beamElemPanel);
            this.secondElemGroup.Controls.Add(this.angleLabel);
            this.secondElemGroup.Controls.Add(this.rbTextLabel);
            this.secondElemGroup.Controls.Add(this.tfbTextLabel);
            this.secondElemGroup.Controls.Add(this.angleLabel2);
            this.secondElemGroup.Controls.Add(this.twbTextLabel);
            this.secondElemGroup.Controls.Add(this.hbEdit);
            this.secondElemGroup.Controls.Add(this.bbTextLabel);
            this.secondElemGroup.Controls.Add(this.angleEditBox);
            this.secondElemGroup.Controls.Add(this.rbEdit);
            this.secondElemGroup.Controls.Add(this.hbTextLabel);
            this.secondElemGroup.Controls.Add(this.bbEdit);
            this.secondElemGroup.Controls.Add(this.twbEdit);
            this.secondElemGroup.Controls.Add(this.angleLabel3);
            this.secondElemGroup.Controls.Add(this.tfbEdit);
            this.secondElemGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.secondElemGroup, "secondElemGroup");
            this.secondElemGroup.Name = "secondElemGroup";
            this.secondElemGroup.TabStop = false;
            // 
            // rbIndexLabel
            // 
            this.rbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.rbIndexLabel.IndexCoeff = 0.9D;
            this.rbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.rbIndexLabel, "rbIndexLabel");
            this.rbIndexLabel.Name = "rbIndexLabel";
            // 
            // tfbIndexLabel
            // 
            this.tfbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.tfbIndexLabel.IndexCoeff = 0.9D;
            this.tfbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tfbIndexLabel, "tfbIndexLabel");
            this.tfbIndexLabel.Name = "tfbIndexLabel";
            // 
            // twbIndexLabel
            // 
            this.twbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.twbIndexLabel.IndexCoeff = 0.9D;
            this.twbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.twbIndexLabel, "twbIndexLabel");
            this.twbIndexLabel.Name = "twbIndexLabel";
            // 
            // bfbIndexLabel
            // 
            this.bfbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.bfbIndexLabel.IndexCoeff = 0.9D;
            this.bfbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bfbIndexLabel, "bfbIndexLabel");
            this.bfbIndexLabel.Name = "bfbIndexLabel";
            // 
            // hbIndexLabel
            // 
            this.hbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.hbIndexLabel.IndexCoeff = 0.9D;
            this.hbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hbIndexLabel, "hbIndexLabel");
            this.hbIndexLabel.Name = "hbIndexLabel";
            // 
            // beamElemPanel
            // 
            resources.ApplyResources(this.beamElemPanel, "beamElemPanel");
            this.beamElemPanel.Name = "beamElemPanel";
            // 
            // angleLabel
            // 
            resources.ApplyResources(this.angleLabel, "angleLabel");
            this.angleLabel.Name = "angleLabel";
            // 
            // rbTextLabel
            // 
            resources.ApplyResources(this.rbTextLabel, "rbTextLabel");
            this.rbTextLabel.Name = "rbTextLabel";
            // 
            // tfbTextLabel
            // 
            resources.ApplyResources(this.tfbTextLabel, "tfbTextLabel");
            this.tfbTextLabel.Name = "tfbTextLabel";
            // 
            // angleLabel2
            // 
            resources.ApplyResources(this.angleLabel2, "angleLabel2");
            this.angleLabel2.Name = "angleLabel2";
            // 
            // twbTextLabel
            // 
            resources.ApplyResources(this.twbTextLabel, "twbTextLabel");
            this.twbTextLabel.Name = "twbTextLabel";
            // 
            // hbEdit
            // 
            this.hbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.hbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.hbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hbEdit.Complex = false;
            this.hbEdit.ComplexSeparator = "\u00A0";
            this.hbEdit.ComplexSpaceSeparator = false;
            this.hbEdit.ComplexUnitOnEnd = false;
            this.hbEdit.CorrectValue = "";
            this.hbEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.hbEdit.Epsilon = 0D;
            this.hbEdit.InvalidCharacters = "";
            resources.ApplyResources(this.hbEdit, "hbEdit");
            this.hbEdit.MaxTokens = 0;
            this.hbEdit.MinTokens = 0;
            this.hbEdit.Name = "hbEdit";
            this.hbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.hbEdit.OriginalTextOnEnter = true;
            this.hbEdit.RangeMax = 0D;
            this.hbEdit.RangeMin = 0D;
            this.hbEdit.RememberCorrect = true;
            this.hbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.hbEdit.RoundingIncrement = 0.01D;
            this.hbEdit.Separator = ",";
            this.hbEdit.Tag = "UC_SectionDim";
            // 
            // bbTextLabel
            // 
            resources.ApplyResources(this.bbTextLabel, "bbTextLabel");
            this.bbTextLabel.Name = "bbTextLabel";
            // 
            // angleEditBox
            // 
            this.angleEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.angleEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.angleEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.angleEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.angleEditBox.Complex = false;
            this.angleEditBox.ComplexSeparator = "\u00A0";
            this.angleEditBox.ComplexSpaceSeparator = false;
            this.angleEditBox.ComplexUnitOnEnd = false;
            this.angleEditBox.CorrectValue = "";
            this.angleEditBox.DataType = REX.Controls.Common.EControlType.ctNone;
            this.angleEditBox.Epsilon = 0D;
            this.angleEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.angleEditBox, "angleEditBox");
            this.angleEditBox.MaxTokens = 0;
            this.angleEditBox.MinTokens = 0;
            this.angleEditBox.Name = "angleEditBox";
            this.angleEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.angleEditBox.OriginalTextOnEnter = true;
            this.angleEditBox.RangeMax = 0D;
            this.angleEditBox.RangeMin = 0D;
            this.angleEditBox.RememberCorrect = true;
            this.angleEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.angleEditBox.RoundingIncrement = 0.01D;
            this.angleEditBox.Separator = ",";
            this.angleEditBox.Tag = "UC_Angle";
            // 
            // rbEdit
            // 
            this.rbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.rbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.rbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.rbEdit.Complex = false;
            this.rbEdit.ComplexSeparator = "\u00A0";
            this.rbEdit.ComplexSpaceSeparator = false;
            this.rbEdit.ComplexUnitOnEnd = false;
            this.rbEdit.CorrectValue = "";
            this.rbEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.rbEdit.Epsilon = 0D;
            this.rbEdit.InvalidCharacters = "";
            resources.ApplyResources(this.rbEdit, "rbEdit");
            this.rbEdit.MaxTokens = 0;
            this.rbEdit.MinTokens = 0;
            this.rbEdit.Name = "rbEdit";
            this.rbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.rbEdit.OriginalTextOnEnter = true;
            this.rbEdit.RangeMax = 0D;
            this.rbEdit.RangeMin = 0D;
            this.rbEdit.RememberCorrect = true;
            this.rbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.rbEdit.RoundingIncrement = 0.01D;
            this.rbEdit.Separator = ",";
            this.rbEdit.Tag = "UC_SectionDim";
            // 
            // hbTextLabel
            // 
            resources.ApplyResources(this.hbTextLabel, "hbTextLabel");
            this.hbTextLabel.Name = "hbTextLabel";
            // 
            // bbEdit
            // 
            this.bbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.bbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.bbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bbEdit.Complex = false;
            this.bbEdit.ComplexSeparator = "\u00A0";
            this.bbEdit.ComplexSpaceSeparator = false;
            this.bbEdit.ComplexUnitOnEnd = false;
            this.bbEdit.CorrectValue = "";
            this.bbEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.bbEdit.Epsilon = 0D;
            this.bbEdit.InvalidCharacters = "";
            resources.ApplyResources(this.bbEdit, "bbEdit");
            this.bbEdit.MaxTokens = 0;
            this.bbEdit.MinTokens = 0;
            this.bbEdit.Name = "bbEdit";
            this.bbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.bbEdit.OriginalTextOnEnter = true;
            this.bbEdit.RangeMax = 0D;
            this.bbEdit.RangeMin = 0D;
            this.bbEdit.RememberCorrect = true;
            this.bbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.bbEdit.RoundingIncrement = 0.01D;
            this.bbEdit.Separator = ",";
            this.bbEdit.Tag = "UC_SectionDim";
            // 
            // twbEdit
            // 
            this.twbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.twbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.twbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.twbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.twbEdit.Complex = false;
            this.twbEdit.ComplexSeparator = "\u00A0";
            this.twbEdit.ComplexSpaceSeparator = false;
            this.twbEdit.ComplexUnitOnEnd = false;
            this.twbEdit.CorrectValue = "";
            this.twbEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.twbEdit.Epsilon = 0D;
            this.twbEdit.InvalidCharacters = "";
            resources.ApplyResources(this.twbEdit, "twbEdit");
            this.twbEdit.MaxTokens = 0;
            this.twbEdit.MinTokens = 0;
            this.twbEdit.Name = "twbEdit";
            this.twbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.twbEdit.OriginalTextOnEnter = true;
            this.twbEdit.RangeMax = 0D;
            this.twbEdit.RangeMin = 0D;
            this.twbEdit.RememberCorrect = true;
            this.twbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.twbEdit.RoundingIncrement = 0.01D;
            this.twbEdit.Separator = ",";
            this.twbEdit.Tag = "UC_SectionDim";
            // 
            // angleLabel3
            // 
            resources.ApplyResources(this.angleLabel3, "angleLabel3");
            this.angleLabel3.Name = "angleLabel3";
            // 
            // tfbEdit
            // 
            this.tfbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.tfbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tfbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tfbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tfbEdit.Complex = false;
            this.tfbEdit.ComplexSeparator = "\u00A0";
            this.tfbEdit.ComplexSpaceSeparator = false;
            this.tfbEdit.ComplexUnitOnEnd = false;
            this.tfbEdit.CorrectValue = "";
            this.tfbEdit.DataType = REX.Controls.Common.EControlType.ctNone;
            this.tfbEdit.Epsilon = 0D;
            this.tfbEdit.InvalidCharacters = "";
            resources.ApplyResources(this.tfbEdit, "tfbEdit");
            this.tfbEdit.MaxTokens = 0;
            this.tfbEdit.MinTokens = 0;
            this.tfbEdit.Name = "tfbEdit";
            this.tfbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.odaNone;
            this.tfbEdit.OriginalTextOnEnter = true;
            this.tfbEdit.RangeMax = 0D;
            this.tfbEdit.RangeMin = 0D;
            this.tfbEdit.RememberCorrect = true;
            this.tfbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.tfbEdit.RoundingIncrement = 0.01D;
            this.tfbEdit.Separator = ",";
            this.tfbEdit.Tag = "UC_SectionDim";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // elemsMaterCheckBox
            // 
            resources.ApplyResources(this.elemsMaterCheckBox, "elemsMaterCheckBox");
            this.elemsMaterCheckBox.Name = "elemsMaterCheckBox";
            this.elemsMaterCheckBox.UseVisualStyleBackColor = true;
            this.elemsMaterCheckBox.CheckedChanged += new System.EventHandler(this.elemsMaterCheckBox_CheckedChanged);
            // 
            // elemsMaterCombo
            // 
            this.elemsMaterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elemsMaterCombo.DropDownWidth = 118;
            this.elemsMaterCombo.FormattingEnabled = true;
            resources.ApplyResources(this.elemsMaterCombo, "elemsMaterCombo");
            this.elemsMaterCombo.Name = "elemsMaterCombo";
            this.elemsMaterCombo.SelectedIndexChanged += new System.EventHandler(this.elemsMaterCombo_SelectedIndexChanged);
            // 
            // jointNoNamePanel
            // 
            resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
            this.jointNoNamePanel.Name = "jointNoNamePanel";
            // 
            // UserControlGeom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jointNoNamePanel);
            this.Controls.Add(this.elemsMaterCombo);
            this.Controls.Add(this.elemsMaterCheckBox);
            this.Controls.Add(this.secondElemGroup);
            this.Controls.Add(this.fixTypeGroup);
            this.Controls.Add(this.mainElemGroup);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlGeom";
            this.mainElemGroup.ResumeLayout(false);
            this.mainElemGroup.PerformLayout();
            this.fixTypeGroup.ResumeLayout(false);
            this.fixTypeGroup.PerformLayout();
            this.secondElemGroup.ResumeLayout(false);
            this.secondElemGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
