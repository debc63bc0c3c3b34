/*
 * Shows and edits the column section of a column-base connection: its dimensions, a picture of the
 * chosen stiffener layout, and either a pinned or a fixed base-type control. The base class runs
 * the stages InitializeControl, SetLayout, SetDialog and SetData. Each stage has a Robot variant
 * and a code-independent or Revit variant, and these call the shared Common methods. Whether the
 * base is pinned comes from the isColumnPinned query, which is answered from the Robot joint type
 * or from the global base type in the data. The hosted base-type control raises
 * ProperLayoutChanged, which refreshes this page's picture, its field enabling and the plates
 * page.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#region REX USINGS
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Components;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnColumnB.Resources.Dialogs.Revit;
#endregion

#region USINGS
using static REX.DSteelConnColumnB.Data;
using RobotOM;
#endregion

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>
    /// User control for column node settings
    /// </summary>
    internal class UsrCtrlColumn : UserControlBaseClass
    {
        # region CONSTANTS AND FIELDS

        /// <summary>
        /// Query name for the pinned column base.
        /// </summary>
        private const string queryIsColumnPinned = "isColumnPinned";

        /// <summary>
        /// Joint component type of the column element
        /// </summary>
        private const IRJointComponentType columnComponentType = (IRJointComponentType)8;

        /// <summary>
        /// The user control for joint no or name edition
        /// </summary>
        private UserControlJointNoName m_UsrCtrlRobotJointNoName;

        /// <summary>
        /// Control for pinned base type
        /// </summary>
        private UsrCtrlBaseTypePinn m_UsrCtrlBaseTypePinn;

        /// <summary>
        /// Control for fixed base type
        /// </summary>
        private UsrCtrlBaseTypeFix m_UsrCtrlBaseTypeFix;

        /// <summary>
        /// User control for revit element
        /// </summary>
        private UserControlRevitElem m_revitCtrlElem;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region CONTROLS

        /// <summary>
        /// Picture control
        /// </summary>
        private REXPictureBox pictureBox;

        /// <summary>
        /// Column group box
        /// </summary>
        private GroupBox ColumnGroupBox;

        /// <summary>
        /// Column radius index label
        /// </summary>
        private REXIndexLabel rcIndexLabel;

        /// <summary>
        /// Column radius label
        /// </summary>
        private Label RadiusLabel;

        /// <summary>
        /// Column radius edit box
        /// </summary>
        private REXEditBox rcEditBox;

        /// <summary>
        /// Web thickness index label
        /// </summary>
        private REXIndexLabel twcIndexLabel;

        /// <summary>
        /// Web thickness label
        /// </summary>
        private Label WebLabel;

        /// <summary>
        /// Web thickness edit box
        /// </summary>
        private REXEditBox twcEditBox;

        /// <summary>
        /// Column flange thickness index label
        /// </summary>
        private REXIndexLabel tfcIndexLabel;

        /// <summary>
        /// Column flange thickness label
        /// </summary>
        private Label FlangeLabel;

        /// <summary>
        /// Column falange thickness edit box
        /// </summary>
        private REXEditBox tfcEditBox;

        /// <summary>
        /// Column width index label
        /// </summary>
        private REXIndexLabel bfcIndexLabel;

        /// <summary>
        /// Column width label
        /// </summary>
        private Label WidthLabel;

        /// <summary>
        /// Column width edit box
        /// </summary>
        private REXEditBox bfcEditBox;

        /// <summary>
        /// Column height index label
        /// </summary>
        private REXIndexLabel hcIndexLabel;

        /// <summary>
        /// Column height edit box
        /// </summary>
        private REXEditBox hcEditBox;

        /// <summary>
        /// Column height label
        /// </summary>
        private Label HeightLabel;

        /// <summary>
        /// The panel for joint no and name
        /// </summary>
        private Panel jointNoNamePanel;

        /// <summary>
        /// Control for adding winodws form element - revit elem
        /// </summary>
        public Panel m_ElemPanel;

        /// <summary>
        /// User control for joint element
        /// </summary>
        public UserControlRobotElemWithLabels m_CtrlRobotElem;

        /// <summary>
        /// Panel for possible types of column stiffeners
        /// </summary>
        private Panel StiffenersTypePanel;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Default user control constructor
        /// </summary>
        /// <param name="Ext">Calculation extension object</param>
        public UsrCtrlColumn(REXExtension Ext)
            : base(Ext)
        {
            // Must be at the first line
            InitializeComponent();

            // This call initializes all needed controls
            this.InitializeControl();
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// The user control for joint no or name edition
        /// </summary>
        public UserControlJointNoName UsrCtrlRobotJointNoName
        {
            // Stays null unless InitializeControl_Robot has run, because the code-independent path
            // never creates it.
            get { return m_UsrCtrlRobotJointNoName; }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Method for getting proper picture
        /// </summary>
        public void OnProperPictureChange()
        {
            // Picks the picture from the shared data in priority order. An angles pinned
            // complement wins and returns at once. Otherwise the stiffener type decides, refined
            // by section shape, code and upper plate. Any combination with no matching case leaves
            // the previous image in place.
            switch (this.ThisData.BaseStiffTypes.pinnCompl)
            {
                case BaseStiffTypesParams.PinnCompls.angles:
                    // Returning here skips the stiffener switch below entirely, whatever stiffType
                    // holds.
                    this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_angles;
                    return;
            }
            switch (this.ThisData.BaseStiffTypes.stiffType)
            {
                case BaseStiffTypesParams.StiffTypes.none:
                    // Without stiffeners, each of the I, O and R shapes has its own picture, and
                    // any other shape keeps the current image.
                    switch (this.ThisData.SectionShapeType.sectionShapeType)
                    {
                        case SectionShapeTypeParams.SectionShapeType.I:
                            this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_without_stiffs_I;
                            break;
                        case SectionShapeTypeParams.SectionShapeType.O:
                            this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_without_stiffs_O;
                            break;
                        case SectionShapeTypeParams.SectionShapeType.R:
                            this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_without_stiffs_R;
                            break;
                    }
                    break;

                case BaseStiffTypesParams.StiffTypes.simple:
                    // For CM66 and CM66LS with a pinned Robot joint, the break below leaves the
                    // outer switch, so the upper-plate and shape choice is skipped. For any other
                    // code, or a joint that is not pinned, control falls through to the
                    // upper-plate test.
                    if (this.ThisData.Global.code == JointCodeNumber.CM66 || this.ThisData.Global.code == JointCodeNumber.CM66LS)
                    {
                        if (this.ThisExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned)
                        {
                            this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_CM66_LRdiag;
                            break;
                        }
                    }
                    // With an upper plate, the shape cases below choose the plate picture. Without
                    // one, each shape has its own simple-stiffener picture.
                    if (this.ThisData.BaseStiffTypes.isUpperPlate)
                    {
                        switch (this.ThisData.SectionShapeType.sectionShapeType)
                        {
                            case SectionShapeTypeParams.SectionShapeType.I:
                                this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_simple_stiffs_plate_I;
                                break;
                            case SectionShapeTypeParams.SectionShapeType.O:
                                this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_simple_stiffs_plate_I;
                                break;
                            case SectionShapeTypeParams.SectionShapeType.R:
                                this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_simple_stiffs_plate_I;
                                break;
                        }
                    }
                    else
                    {
                        switch (this.ThisData.SectionShapeType.sectionShapeType)
                        {
                            case SectionShapeTypeParams.SectionShapeType.I:
                                this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_simple_stiffs_I;
                                break;
                            case SectionShapeTypeParams.SectionShapeType.O:
                                this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_simple_stiffs_O;
                                break;
                            case SectionShapeTypeParams.SectionShapeType.R:
                                this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_simple_stiffs_R;
                                break;
                        }
                    }
                    break;

                case BaseStiffTypesParams.StiffTypes.trapezoid:
                    if (this.ThisData.BaseStiffTypes.isUpperPlate)
                    {
                        this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_trapezoid_stiffs_plate_I;
                    }
                    else
                    {
                        switch (this.ThisData.SectionShapeType.sectionShapeType)
                        {
                            case SectionShapeTypeParams.SectionShapeType.R:
                                this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_trapezoid_stiffs_R;
                                break;
                            default:
                                this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_trapezoid_stiffs_I;
                                break;
                        }
                    }
                    break;

                case BaseStiffTypesParams.StiffTypes.complex:
                    // Complex stiffeners use one picture regardless of shape, code or upper plate.
                    this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_complex;
                    break;
            }
        }

        /// <summary>
        /// Method for showing control changes
        /// </summary>
        public void OnShowProperControls()
        {
            if (this.ThisData.SectionShapeType.sectionShapeType == SectionShapeTypeParams.SectionShapeType.I)
            {
                this.FlangeLabel.Enabled = true;
                this.tfcIndexLabel.Enabled = true;
                this.tfcEditBox.OnDisableAction = EOnDisable.autoDisable;

                this.RadiusLabel.Enabled = true;
                this.rcIndexLabel.Enabled = true;
                this.rcEditBox.OnDisableAction = EOnDisable.autoDisable;
            }
            else
            {
                this.FlangeLabel.Enabled = false;
                this.tfcIndexLabel.Enabled = false;
                this.tfcEditBox.OnDisableAction = EOnDisable.none;

                this.RadiusLabel.Enabled = false;
                this.rcIndexLabel.Enabled = false;
                this.rcEditBox.OnDisableAction = EOnDisable.none;
            }

            // This test is independent of the one above, so an O section has width disabled here
            // after flange and radius were disabled above.
            if (this.ThisData.SectionShapeType.sectionShapeType == SectionShapeTypeParams.SectionShapeType.O)
            {
                this.WidthLabel.Enabled = false;
                this.bfcIndexLabel.Enabled = false;
                this.bfcEditBox.OnDisableAction = EOnDisable.none;
            }
            else
            {
                this.WidthLabel.Enabled = true;
                this.bfcIndexLabel.Enabled = true;
                this.bfcEditBox.OnDisableAction = EOnDisable.autoDisable;
            }
        }

        #region INIT

        /// <summary>
        /// Method for independent initialization
        /// </summary>
        protected override void InitializeControl_CodeIndependent()
        {
            // The joint number and name panel is taken off this control in the code-independent
            // path, and only the Robot path fills it.
            this.Controls.Remove(this.jointNoNamePanel);
            // The Revit element control fills m_ElemPanel, the same panel the Robot path uses for
            // its element control, and it is created disabled.
            this.m_revitCtrlElem = new UserControlRevitElem(this.ThisMainExtension,
                UserControlRevitElem.ElemType.MAIN);
            this.m_ElemPanel.Controls.Add(this.m_revitCtrlElem);
            this.m_revitCtrlElem.Dock = DockStyle.Fill;
            this.m_revitCtrlElem.Enabled = false;
        }

        /// <summary>
        /// Method for initialization for robot analyze
        /// </summary>
        protected override void InitializeControl_Robot()
        {
            // Prebiranie popisku spoje
            this.m_UsrCtrlRobotJointNoName = new UserControlJointNoName(this.ThisExtension);
            // Docked to fill, so the child takes the whole area of the panel sized by the
            // designer.
            this.jointNoNamePanel.Controls.Add(this.m_UsrCtrlRobotJointNoName);
            this.m_UsrCtrlRobotJointNoName.Dock = DockStyle.Fill;

            //panel sloupce
            this.m_CtrlRobotElem = new UserControlRobotElemWithLabels(this.ThisExtension, UsrCtrlColumn.columnComponentType);
            // The Robot element control is built for the columnComponentType constant and occupies
            // m_ElemPanel.
            this.m_ElemPanel.Controls.Add(this.m_CtrlRobotElem);
            this.m_CtrlRobotElem.Dock = DockStyle.Fill;
        }

        #endregion

        #region SET LAYOUT

        /// <summary>
        /// Method for common layout setting
        /// </summary>
        protected override void SetLayout_Common()
        {
            // Defaults to a fixed base. If the query answers null, as both Query overrides do for
            // unknown names, the fixed control is used.
            bool isColumnPinned = false;

            #region READ PROPERTY

            // The Query overrides below answer this name with a boxed bool.
            object result = this.Query(UsrCtrlColumn.queryIsColumnPinned);
            if (result != null)
            {
                isColumnPinned = (bool)result;
            }

            #endregion

            // Panel for sizes
            this.StiffenersTypePanel.Controls.Clear();

            // Only one base-type control sits in StiffenersTypePanel at a time, because the panel
            // was cleared above. A control created on an earlier call stays in its field and is
            // re-added if the base type switches back.
            if (isColumnPinned)
            {
                // Control for column base widths and type of stiffeners
                if (this.m_UsrCtrlBaseTypePinn == null)
                {
                    this.m_UsrCtrlBaseTypePinn = new UsrCtrlBaseTypePinn(this.ThisExtension);
                    this.m_UsrCtrlBaseTypePinn.Location = new Point(0, 0);
                    // Handlers run in subscription order: first the picture, then the plates page,
                    // then field enabling on this page.
                    this.m_UsrCtrlBaseTypePinn.ProperLayoutChanged +=
                        new UsrCtrlBaseTypePinn.OnProperLayoutChange(this.OnProperPictureChange);
                    this.m_UsrCtrlBaseTypePinn.ProperLayoutChanged +=
                        new UsrCtrlBaseTypePinn.OnProperLayoutChange(this.ThisExtension.CtrlPlates.OnProperLayoutChange);
                    this.m_UsrCtrlBaseTypePinn.ProperLayoutChanged +=
                        new UsrCtrlBaseTypePinn.OnProperLayoutChange(this.OnShowProperControls);
                }
                this.StiffenersTypePanel.Controls.Add(this.m_UsrCtrlBaseTypePinn);
                // SetLayout on the child runs on every call, after the child is placed in the
                // panel.
                this.m_UsrCtrlBaseTypePinn.SetLayout();
            }
            else
            {
                // Control for column base widths and type of stiffeners
                if (this.m_UsrCtrlBaseTypeFix == null)
                {
                    // Same one-time creation and handler order as the pinned branch.
                    this.m_UsrCtrlBaseTypeFix = new UsrCtrlBaseTypeFix(this.ThisExtension);
                    this.m_UsrCtrlBaseTypeFix.Location = new Point(0, 0);
                    this.m_UsrCtrlBaseTypeFix.ProperLayoutChanged +=
                        new UsrCtrlBaseTypeFix.OnProperLayoutChange(this.OnProperPictureChange);
                    this.m_UsrCtrlBaseTypeFix.ProperLayoutChanged +=
                        new UsrCtrlBaseTypeFix.OnProperLayoutChange(this.ThisExtension.CtrlPlates.OnProperLayoutChange);
                    this.m_UsrCtrlBaseTypeFix.ProperLayoutChanged +=
                        new UsrCtrlBaseTypeFix.OnProperLayoutChange(this.OnShowProperControls);
                }
                this.StiffenersTypePanel.Controls.Add(this.m_UsrCtrlBaseTypeFix);
                this.m_UsrCtrlBaseTypeFix.SetLayout();
            }

            #region COMMON DIALOG FUNCTIONALITY
            // Change unit type descriptor
            REXTools.UpdateUnitName(this.ThisExtension, this);

            // Dialog Function Manager Handling
            EUnitType utDistance = EUnitType.UT_GEN_L_LARGE;
            // Registers all five dimension boxes under the same length unit type, utDistance.
            DFM.AddUnitObject(this.hcEditBox, utDistance, 1);
            DFM.AddUnitObject(this.bfcEditBox, utDistance, 1);
            DFM.AddUnitObject(this.twcEditBox, utDistance, 1);
            DFM.AddUnitObject(this.tfcEditBox, utDistance, 1);
            DFM.AddUnitObject(this.rcEditBox, utDistance, 1);

            // Sets a minimum of 1e-12 on the base value of every dimension box.
            DFM.SetBaseMinValue(this.hcEditBox, true, 1e-12);
            DFM.SetBaseMinValue(this.bfcEditBox, true, 1e-12);
            DFM.SetBaseMinValue(this.twcEditBox, true, 1e-12);
            DFM.SetBaseMinValue(this.tfcEditBox, true, 1e-12);
            DFM.SetBaseMinValue(this.rcEditBox, true, 1e-12);
            #endregion
        }

        /// <summary>
        /// Method for layout setting for robot analyze
        /// </summary>
        protected override void SetLayout_Robot()
        {
            // Prebiranie popisku spoje
            this.m_UsrCtrlRobotJointNoName.SetLayout();

            // Panels
            this.m_CtrlRobotElem.SetLayout(this.ThisData.Column, this.SetDialogFromCtrlRobotElem);

            // Common layout runs after the Robot element control has been laid out with
            // SetDialogFromCtrlRobotElem as its callback.
            this.SetLayout_Common();
        }

        /// <summary>
        /// Method for code independent layout setting
        /// </summary>
        protected override void SetLayout_CodeIndependent()
        {
            // Runs the same common layout for the code-independent path, after the Revit element
            // control.
            this.m_revitCtrlElem.SetLayout();
            this.SetLayout_Common();
        }

        /// <summary>
        /// Method for dialog setting after changing column profile
        /// </summary>
        public void SetDialogFromCtrlRobotElem()
        {
            // Passes half the column height to CtrlAnchorage.Set_m; for example, h = 0.4 gives
            // 0.2. SetDialog then reloads this page from the data.
            this.ThisExtension.CtrlAnchorage.Set_m(this.ThisData.Column.Dimens.h / 2.0d);

            this.SetDialog();
        }
        #endregion

        #region SET DIALOG

        /// <summary>
        /// Method for setting dialog controls
        /// </summary>
        protected override void SetDialog_Common()
        {
            // Preset Column
            this.DFM.SetDataBase(this.hcEditBox, this.ThisData.Column.Dimens.h);
            // Each box is loaded from Column.Dimens in base units, the mirror of SetData_Common,
            // which reads the boxes back.
            this.DFM.SetDataBase(this.bfcEditBox, this.ThisData.Column.Dimens.b);
            this.DFM.SetDataBase(this.twcEditBox, this.ThisData.Column.Dimens.tw);
            this.DFM.SetDataBase(this.tfcEditBox, this.ThisData.Column.Dimens.tf);
            this.DFM.SetDataBase(this.rcEditBox, this.ThisData.Column.Dimens.r);

            // The picture is refreshed after the boxes, from the current stiffener and shape data.
            this.OnProperPictureChange();
        }

        /// <summary>
        /// Method for dialog setting for robot analyze
        /// </summary>
        protected override void SetDialog_Robot()
        {
            // Common values and the picture are set before the joint, element and base-type
            // controls.
            this.SetDialog_Common();
            this.m_UsrCtrlRobotJointNoName.SetDialog();

            // Panely
            if (this.ThisMainExtension.IsRobotContext)
            {
                // The element control is filled only in Robot context, from the factory's column
                // and joint info.
                this.m_CtrlRobotElem.SetDialog(this.ThisExtension.RobotFactory.Column,
                    this.ThisExtension.RobotFactory.JointInfo);
            }

            // Zavolani vnitrni funkce pro nastaveni editovatelnosti prvku
            this.ThisExtension.CtrlStiffeners.OnChangeProfile();
            
            // Refreshing disabling and enabling buttons for adding anchorage bolts
            this.ThisExtension.CtrlAnchorage.RefreshControls();

            // Uses the same joint-type test as Query_Robot, so it picks the control that
            // SetLayout_Common placed in the panel.
            if (this.ThisExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned)
            {
                // On the base-type control, ShowProperControls runs before SetDialog.
                this.m_UsrCtrlBaseTypePinn.ShowProperControls();
                this.m_UsrCtrlBaseTypePinn.SetDialog();
            }
            else
            {
                this.m_UsrCtrlBaseTypeFix.ShowProperControls();
                this.m_UsrCtrlBaseTypeFix.SetDialog();
            }
        }

        /// <summary>
        /// Method for dialog setting for revit context
        /// </summary>
        protected override void SetDialog_CodeIndependent()
        {
            // This path reaches the stiffeners and anchorage pages through ThisMainExtension,
            // where the Robot path uses ThisExtension.
            this.SetDialog_Common();

            this.ThisMainExtension.CtrlStiffeners.OnChangeProfile();

            // Refreshing disabling and enabling buttons for adding anchorage bolts
            this.ThisMainExtension.CtrlAnchorage.RefreshControls();

            #region MAIN DIALOG FUNCTIONALITY
            // Uses the same test as Query_Revit, so it selects the control SetLayout_Common
            // created.
            if (this.ThisData.Global.columnBaseType == ColumnBaseType.PINNED)
            {
                this.m_UsrCtrlBaseTypePinn.ShowProperControls();
                this.m_UsrCtrlBaseTypePinn.SetDialog();
            }
            else
            {
                this.m_UsrCtrlBaseTypeFix.ShowProperControls();
                this.m_UsrCtrlBaseTypeFix.SetDialog();
            }

            // The Revit element control is filled last.
            this.m_revitCtrlElem.SetDialog();
            #endregion
        }
        #endregion

        #region SET DATA

        /// <summary>
        /// Metoda pro cteni dat z dialogu pro obecnou funkcionalitu
        /// </summary>
        protected override void SetData_Common()
        {
            // Without a DFM nothing is read, and Column.Dimens keeps its previous values.
            if (this.DFM != null)
            {
                // Preset Column
                this.ThisData.Column.Dimens.h = this.DFM.GetDataBase(this.hcEditBox);
                // Each dimension is overwritten with its box's base value, mirroring
                // SetDialog_Common.
                this.ThisData.Column.Dimens.b = this.DFM.GetDataBase(this.bfcEditBox);
                this.ThisData.Column.Dimens.tw = this.DFM.GetDataBase(this.twcEditBox);
                this.ThisData.Column.Dimens.tf = this.DFM.GetDataBase(this.tfcEditBox);
                this.ThisData.Column.Dimens.r = this.DFM.GetDataBase(this.rcEditBox);
            }
        }

        /// <summary>
        /// Metoda pro cteni dialogu pro analyzu pro Robot
        /// </summary>
        protected override void SetData_Robot()
        {
            // The joint, element and base-type controls store their data first, so the edit-box
            // dimensions written by SetData_Common come last.
            this.m_UsrCtrlRobotJointNoName.SetData();
            this.m_CtrlRobotElem.SetData();

            // Only the base-type control matching the joint type writes its data.
            if (this.ThisMainExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned)
            {
                this.m_UsrCtrlBaseTypePinn.SetData();
            }
            else
            {
                this.m_UsrCtrlBaseTypeFix.SetData();
            }

            this.SetData_Common();
        }

        /// <summary>
        /// Metoda pro cteni dialogu pro analyzu pro Revit
        /// </summary>
        protected override void SetData_Revit()
        {
            // Only the control for the current base type writes data. A base type that is neither
            // PINNED nor FIXED, or a control that was never created, writes nothing.
            if (this.ThisData.Global.columnBaseType == ColumnBaseType.PINNED)
            {
                if (this.m_UsrCtrlBaseTypePinn != null)
                {
                    this.m_UsrCtrlBaseTypePinn.SetData();
                }
            }
            else if (this.ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
            {
                if (this.m_UsrCtrlBaseTypeFix != null)
                {
                    this.m_UsrCtrlBaseTypeFix.SetData();
                }
            }

            // The Revit element control exists only after InitializeControl_CodeIndependent, hence
            // the null check.
            if (this.m_revitCtrlElem != null)
            {
                this.m_revitCtrlElem.SetData();
            }

            // Common dimensions are read last, after the base-type and element controls.
            this.SetData_Common();
        }
        #endregion

        #region QUERY

        /// <summary>
        /// Metoda pro zpracovani urciteho parametru Revit
        /// </summary>
        /// <param name="query">Nazev parametru</param>
        /// <param name="args">Argument parametru</param>
        protected override object Query_Revit(string query, params object[] args)
        {
            // Answers only the isColumnPinned name, with a boxed bool from the data's global base
            // type. Any other name gives null.
            if (query == UsrCtrlColumn.queryIsColumnPinned)
            {
                return (this.ThisData.Global.columnBaseType == ColumnBaseType.PINNED);
            }

            return null;
        }

        /// <summary>
        /// Metoda pro zpracovani urciteho parametru Robot
        /// </summary>
        /// <param name="query">Nazev parametru</param>
        /// <param name="args">Argument parametru</param>
        protected override object Query_Robot(string query, params object[] args)
        {
            // Answers the same name from the Robot factory's joint type and returns null for other
            // names, which SetLayout_Common treats as a fixed base.
            if (query == UsrCtrlColumn.queryIsColumnPinned)
            {
                return (this.ThisExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned);
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only when disposing is true and the
            // container exists, and then always passes on to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlColumn));
            this.ColumnGroupBox = new System.Windows.Forms.GroupBox();
            this.rcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.RadiusLabel = new System.Windows.Forms.Label();
            this.rcEditBox = new REX.Controls.Forms.REXEditBox();
            this.twcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.WebLabel = new System.Windows.Forms.Label();
            this.twcEditBox = new REX.Controls.Forms.REXEditBox();
            this.tfcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.FlangeLabel = new System.Windows.Forms.Label();
            this.tfcEditBox = new REX.Controls.Forms.REXEditBox();
            this.bfcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.WidthLabel = new System.Windows.Forms.Label();
            this.bfcEditBox = new REX.Controls.Forms.REXEditBox();
            this.hcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hcEditBox = new REX.Controls.Forms.REXEditBox();
            this.HeightLabel = new System.Windows.Forms.Label();
            this.m_ElemPanel = new System.Windows.Forms.Panel();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.jointNoNamePanel = new System.Windows.Forms.Panel();
            this.StiffenersTypePanel = new System.Windows.Forms.Panel();
            this.ColumnGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ColumnGroupBox
            // 
            this.ColumnGroupBox.Controls.Add(this.rcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.RadiusLabel);
            this.ColumnGroupBox.Controls.Add(this.rcEditBox);
            this.ColumnGroupBox.Controls.Add(this.twcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.WebLabel);
            this.ColumnGroupBox.Controls.Add(this.twcEditBox);
            this.ColumnGroupBox.Controls.Add(this.tfcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.FlangeLabel);
            this.ColumnGroupBox.Controls.Add(this.tfcEditBox);
            this.ColumnGroupBox.Controls.Add(this.bfcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.WidthLabel);
            this.ColumnGroupBox.Controls.Add(this.bfcEditBox);
            this.ColumnGroupBox.Controls.Add(this.hcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.hcEditBox);
            this.ColumnGroupBox.Controls.Add(this.HeightLabel);
            resources.ApplyResources(this.ColumnGroupBox, "ColumnGroupBox");
            this.ColumnGroupBox.Name = "ColumnGroupBox";
            this.ColumnGroupBox.TabStop = false;
            // 
            // rcIndexLabel
            // 
            this.rcIndexLabel.IndexCoeff = 0.9D;
            this.rcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.rcIndexLabel, "rcIndexLabel");
            this.rcIndexLabel.Name = "rcIndexLabel";
            // 
            // RadiusLabel
            // 
            resources.ApplyResources(this.RadiusLabel, "RadiusLabel");
            this.RadiusLabel.Name = "RadiusLabel";
            // 
            // rcEditBox
            // 
            this.rcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.rcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.rcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.rcEditBox.Complex = false;
            this.rcEditBox.ComplexSeparator = ",";
            this.rcEditBox.ComplexSpaceSeparator = false;
            this.rcEditBox.ComplexUnitOnEnd = false;
            this.rcEditBox.CorrectValue = "";
            this.rcEditBox.DataType = REX.Controls.Common.EControlType.standard;
            resources.ApplyResources(this.rcEditBox, "rcEditBox");
            this.rcEditBox.Epsilon = 0D;
            this.rcEditBox.InvalidCharacters = "";
            this.rcEditBox.MaxTokens = 0;
            this.rcEditBox.MinTokens = 0;
            this.rcEditBox.Name = "rcEditBox";
            this.rcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.autoDisable;
            this.rcEditBox.OriginalTextOnEnter = true;
            this.rcEditBox.RangeMax = 0D;
            this.rcEditBox.RangeMin = 0D;
            this.rcEditBox.RememberCorrect = true;
            this.rcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.none;
            this.rcEditBox.RoundingIncrement = 1E-08D;
            this.rcEditBox.Separator = ".";
            // 
            // twcIndexLabel
            // 
            this.twcIndexLabel.IndexCoeff = 0.9D;
            this.twcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.twcIndexLabel, "twcIndexLabel");
            this.twcIndexLabel.Name = "twcIndexLabel";
            // 
            // WebLabel
            // 
            resources.ApplyResources(this.WebLabel, "WebLabel");
            this.WebLabel.Name = "WebLabel";
            // 
            // twcEditBox
            // 
            this.twcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.twcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.twcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.twcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.twcEditBox.Complex = false;
            this.twcEditBox.ComplexSeparator = ",";
            this.twcEditBox.ComplexSpaceSeparator = false;
            this.twcEditBox.ComplexUnitOnEnd = false;
            this.twcEditBox.CorrectValue = "";
            this.twcEditBox.DataType = REX.Controls.Common.EControlType.standard;
            resources.ApplyResources(this.twcEditBox, "twcEditBox");
            this.twcEditBox.Epsilon = 0D;
            this.twcEditBox.InvalidCharacters = "";
            this.twcEditBox.MaxTokens = 0;
            this.twcEditBox.MinTokens = 0;
            this.twcEditBox.Name = "twcEditBox";
            this.twcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.autoDisable;
            this.twcEditBox.OriginalTextOnEnter = true;
            this.twcEditBox.RangeMax = 0D;
            this.twcEditBox.RangeMin = 0D;
            this.twcEditBox.RememberCorrect = true;
            this.twcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.none;
            this.twcEditBox.RoundingIncrement = 1E-08D;
            this.twcEditBox.Separator = ".";
            // 
            // tfcIndexLabel
            // 
            this.tfcIndexLabel.IndexCoeff = 0.9D;
            this.tfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tfcIndexLabel, "tfcIndexLabel");
            this.tfcIndexLabel.Name = "tfcIndexLabel";
            // 
            // FlangeLabel
            // 
            resources.ApplyResources(this.FlangeLabel, "FlangeLabel");
            this.FlangeLabel.Name = "FlangeLabel";
            // 
            // tfcEditBox
            // 
            this.tfcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tfcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tfcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tfcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tfcEditBox.Complex = false;
            this.tfcEditBox.ComplexSeparator = ",";
            this.tfcEditBox.ComplexSpaceSeparator = false;
            this.tfcEditBox.ComplexUnitOnEnd = false;
            this.tfcEditBox.CorrectValue = "";
            this.tfcEditBox.DataType = REX.Controls.Common.EControlType.standard;
            resources.ApplyResources(this.tfcEditBox, "tfcEditBox");
            this.tfcEditBox.Epsilon = 0D;
            this.tfcEditBox.InvalidCharacters = "";
            this.tfcEditBox.MaxTokens = 0;
            this.tfcEditBox.MinTokens = 0;
            this.tfcEditBox.Name = "tfcEditBox";
            this.tfcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.autoDisable;
            this.tfcEditBox.OriginalTextOnEnter = true;
            this.tfcEditBox.RangeMax = 0D;
            this.tfcEditBox.RangeMin = 0D;
            this.tfcEditBox.RememberCorrect = true;
            this.tfcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.none;
            this.tfcEditBox.RoundingIncrement = 1E-08D;
            this.tfcEditBox.Separator = ".";
            // 
            // bfcIndexLabel
            // 
            this.bfcIndexLabel.IndexCoeff = 0.9D;
            this.bfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bfcIndexLabel, "bfcIndexLabel");
            this.bfcIndexLabel.Name = "bfcIndexLabel";
            // 
            // WidthLabel
            // 
            resources.ApplyResources(this.WidthLabel, "WidthLabel");
            this.WidthLabel.Name = "WidthLabel";
            // 
            // bfcEditBox
            // 
            this.bfcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bfcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.bfcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bfcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bfcEditBox.Complex = false;
            this.bfcEditBox.ComplexSeparator = ",";
            this.bfcEditBox.ComplexSpaceSeparator = false;
            this.bfcEditBox.ComplexUnitOnEnd = false;
            this.bfcEditBox.CorrectValue = "";
            this.bfcEditBox.DataType = REX.Controls.Common.EControlType.standard;
            resources.ApplyResources(this.bfcEditBox, "bfcEditBox");
            this.bfcEditBox.Epsilon = 0D;
            this.bfcEditBox.InvalidCharacters = "";
            this.bfcEditBox.MaxTokens = 0;
            this.bfcEditBox.MinTokens = 0;
            this.bfcEditBox.Name = "bfcEditBox";
            this.bfcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.autoDisable;
            this.bfcEditBox.OriginalTextOnEnter = true;
            this.bfcEditBox.RangeMax = 0D;
            this.bfcEditBox.RangeMin = 0D;
            this.bfcEditBox.RememberCorrect = true;
            this.bfcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.none;
            this.bfcEditBox.RoundingIncrement = 1E-08D;
            this.bfcEditBox.Separator = ".";
            // 
            // hcIndexLabel
            // 
            this.hcIndexLabel.IndexCoeff = 0.9D;
            this.hcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hcIndexLabel, "hcIndexLabel");
            this.hcIndexLabel.Name = "hcIndexLabel";
            // 
            // hcEditBox
            // 
            this.hcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.hcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.hcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hcEditBox.Complex = false;
            this.hcEditBox.ComplexSeparator = ",";
            this.hcEditBox.ComplexSpaceSeparator = false;
            this.hcEditBox.ComplexUnitOnEnd = false;
            this.hcEditBox.CorrectValue = "";
            this.hcEditBox.DataType = REX.Controls.Common.EControlType.standard;
            resources.ApplyResources(this.hcEditBox, "hcEditBox");
            this.hcEditBox.Epsilon = 0D;
            this.hcEditBox.InvalidCharacters = "";
            this.hcEditBox.MaxTokens = 0;
            this.hcEditBox.MinTokens = 0;
            this.hcEditBox.Name = "hcEditBox";
            this.hcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.autoDisable;
            this.hcEditBox.OriginalTextOnEnter = true;
            this.hcEditBox.RangeMax = 0D;
            this.hcEditBox.RangeMin = 0D;
            this.hcEditBox.RememberCorrect = true;
            this.hcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.none;
            this.hcEditBox.RoundingIncrement = 1E-08D;
            this.hcEditBox.Separator = ".";
            // 
            // HeightLabel
            // 
            resources.ApplyResources(this.HeightLabel, "HeightLabel");
            this.HeightLabel.Name = "HeightLabel";
            // 
            // m_ElemPanel
            // 
            resources.ApplyResources(this.m_ElemPanel, "m_ElemPanel");
            this.m_ElemPanel.Name = "m_ElemPanel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_without_stiffs_I;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // jointNoNamePanel
            // 
            resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
            this.jointNoNamePanel.Name = "jointNoNamePanel";
            // 
            // StiffenersTypePanel
            // 
            this.StiffenersTypePanel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.StiffenersTypePanel, "StiffenersTypePanel");
            this.StiffenersTypePanel.Name = "StiffenersTypePanel";
            // 
            // UsrCtrlColumn
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_ElemPanel);
            this.Controls.Add(this.StiffenersTypePanel);
            this.Controls.Add(this.jointNoNamePanel);
            this.Controls.Add(this.ColumnGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlColumn";
            this.ColumnGroupBox.ResumeLayout(false);
            this.ColumnGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
