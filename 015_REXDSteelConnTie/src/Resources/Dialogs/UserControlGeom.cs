/*
 * Edits the geometry of a tie connection: stiffener type, dimensions and material, a shared plate
 * material, and the section sizes of the primary and secondary bars, while keeping the picture
 * drawn by connImage in step. The base class drives InitializeControl, SetLayout, SetDialog and
 * SetData, each with Common, CodeIndependent and Robot variants; the Robot variants add a
 * joint-name control and two bar-section controls and delegate the rest to the Common variant.
 * connImage.Params is the shared working state (section type, bolts arrangement, stiffener type,
 * same-material flag) that the combo filling, index mapping and enabling all read. onSetFlag
 * silences event handlers while values are loaded programmatically.
 */
namespace REX.DSteelConnTie.Resources.Dialogs
{
    internal partial class UserControlGeom : UserControlBaseClass
    {
        /// <summary>
        /// Created only in InitializeControl_Robot, like the two bar controls below, so it is null
        /// in code-independent mode and only the Robot variants touch it.
        /// </summary>
        public REX.Common.Robot.Components.UserControlJointNoName controlRobotJointNoName;
        private REX.Common.Robot.Components.UserControlRobotElemWithLabels controlSecondaryBar;
        private REX.Common.Robot.Components.UserControlRobotElemWithLabels controlPrimaryBar;
        /// <summary>
        /// True while SetDialog_Common or SetLayout_Common load controls, so the stiffener-type,
        /// same-material check box and same-material combo handlers return early instead of
        /// treating programmatic changes as user edits.
        /// </summary>
        private bool onSetFlag;
        /// <summary>
        /// Created in InitializeControl_Common; nearly every other method reads or writes
        /// connImage.Params, so initialization must run before any SetLayout, SetDialog or event
        /// handler.
        /// </summary>
        private ImageDrawing connImage;

        public UserControlGeom(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // The designer controls must exist before base initialization, because the initialize
            // overrides register the edit boxes and bind pictureBox.
            InitializeComponent();
            base.InitializeControl();
            stiffenersTypesComboBox.AdjustToCurrentResolution();
        }

        protected override void InitializeControl_Common()
        {
            // All nine boxes share the section-dimension unit type, so GetDataBase and SetDataBase
            // below exchange base values with them.
            Autodesk.REX.Framework.EUnitType unitType = Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim;
            DFM.AddUnitObject(hsEditBox, unitType, 1);
            DFM.AddUnitObject(lsEditBox, unitType, 1);
            DFM.AddUnitObject(tsEditBox, unitType, 1);
            DFM.AddUnitObject(csEditBox, unitType, 1);
            DFM.AddUnitObject(cs2EditBox, unitType, 1);
            DFM.AddUnitObject(h1EditBox, unitType, 1);
            DFM.AddUnitObject(b1EditBox, unitType, 1);
            DFM.AddUnitObject(h2EditBox, unitType, 1);
            DFM.AddUnitObject(b2EditBox, unitType, 1);

            // Height, length and thickness get a lower bound just above zero, while the two cut
            // boxes get one just below zero so a cut of 0 stays inside it; the four bar-dimension
            // boxes get no bound here.
            DFM.SetBaseMinValue(hsEditBox, true, 1e-12);
            DFM.SetBaseMinValue(lsEditBox, true, 1e-12);
            DFM.SetBaseMinValue(tsEditBox, true, 1e-12);
            DFM.SetBaseMinValue(csEditBox, true, -1e-12);
            DFM.SetBaseMinValue(cs2EditBox, true, -1e-12);

            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.Geometry);
        }

        protected override void InitializeControl_CodeIndependent()
        {
            InitializeControl_Common();
        }

        /// <summary>
        /// The common part runs first so connImage exists; each Robot subcontrol is then placed
        /// inside the matching designer panel, and both bar controls use the tie component type.
        /// </summary>
        protected override void InitializeControl_Robot()
        {
            InitializeControl_Common();

            controlRobotJointNoName = new REX.Common.Robot.Components.UserControlJointNoName(ThisExtension);
            jointNoNamePanel.Controls.Add(controlRobotJointNoName);

            controlSecondaryBar = new REX.Common.Robot.Components.UserControlRobotElemWithLabels(ThisExtension, RobotOM.IRJointComponentType.I_JCMT_TIE);
            secondaryBarPanel.Controls.Add(controlSecondaryBar);

            controlPrimaryBar = new REX.Common.Robot.Components.UserControlRobotElemWithLabels(ThisExtension, RobotOM.IRJointComponentType.I_JCMT_TIE);
            primaryBarPanel.Controls.Add(controlPrimaryBar);
        }

        /// <summary>
        /// Only PN90 gets its own drawing code; every other code value, including ones added later,
        /// falls through to EC32.
        /// </summary>
        public void SetCodeNumber(REX.Common.Steel.Connections.JointCodeNumber code)
        {
            if (code == REX.Common.Steel.Connections.JointCodeNumber.PN90)
            {
                connImage.Params.CalcCode = ImageDrawing.Parameters.Calc_Code.Code_PN90;
                return;
            }
            connImage.Params.CalcCode = ImageDrawing.Parameters.Calc_Code.Code_EC32;
        }

        /// <summary>
        /// The bolts arrangement decides whether the rectangular list has a fifth (radial) item, so
        /// the list is rebuilt first. Radial stiffeners cannot stay with a rectangular arrangement
        /// and fall back to none, after which the selection is set again. Example: TYPE_R with Edge
        /// arrangement and Radial selected at index 4; switching to Rectangular rebuilds four
        /// items, StiffenersTypesIndex gives 0, and the type becomes No.
        /// </summary>
        public void SetArrangement()
        {
            FillStiffenersTypesCombo();
            // onSetFlag is false here, so a changed index runs
            // stiffenersTypesCombo_SelectedIndexChanged, which maps the index back to a type and
            // notifies the connectors control.
            stiffenersTypesComboBox.SelectedIndex = StiffenersTypesIndex();
            connImage.ReDraw();

            if (connImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Rectangular
                && connImage.Params.stiffenersType == Data.StiffenersParams.Type.Radial)
            {
                connImage.Params.stiffenersType = Data.StiffenersParams.Type.No;
            }

            stiffenersTypesComboBox.SelectedIndex = StiffenersTypesIndex();
            EnableControls();
            connImage.ReDraw();
        }

        /// <summary>
        /// No queries are answered by this control; every query yields null.
        /// </summary>
        protected override object Query_Common(string query, params object[] args)
        {
            return null;
        }

        /// <summary>
        /// Copies the control values into ThisData; the stiffener type comes from connImage.Params,
        /// not from the combo text.
        /// </summary>
        protected override void SetData_Common()
        {
            ThisData.Stiffeners.type = connImage.Params.stiffenersType;
            ThisData.Stiffeners.heigth = DFM.GetDataBase(hsEditBox);
            ThisData.Stiffeners.length = DFM.GetDataBase(lsEditBox);
            ThisData.Stiffeners.thickness = DFM.GetDataBase(tsEditBox);
            ThisData.Stiffeners.cutVertical = DFM.GetDataBase(csEditBox);
            ThisData.Stiffeners.cutHorizontal = DFM.GetDataBase(cs2EditBox);
            // With no selection the previously stored material name is kept rather than
            // overwritten with empty text.
            if (stiffenersMaterialComboBox.SelectedIndex > -1)
                ThisData.Stiffeners.materialName = stiffenersMaterialComboBox.Text;
            ThisData.Geometry.theSameMaterial = theSameMaterialCheckBox.Checked;
        }

        protected override void SetData_CodeIndependent()
        {
            SetData_Common();
        }

        /// <summary>
        /// Stiffener and material data are written first, then each Robot subcontrol stores its own
        /// values.
        /// </summary>
        protected override void SetData_Robot()
        {
            SetData_Common();
            controlRobotJointNoName.SetData();
            controlSecondaryBar.SetData();
            controlPrimaryBar.SetData();
        }

        /// <summary>
        /// Everything between the two onSetFlag assignments is a programmatic load, so handlers
        /// triggered by the combo and check box changes do nothing.
        /// </summary>
        protected override void SetDialog_Common()
        {
            onSetFlag = true;

            // Rebuilds the stiffener list from the section type and stiffener type already in
            // connImage.Params; the type from ThisData is applied just after and the index
            // selected again.
            DifferentBarsFunctionality(false);

            connImage.Params.stiffenersType = ThisData.Stiffeners.type;
            FillStiffenersTypesCombo();
            stiffenersTypesComboBox.SelectedIndex = StiffenersTypesIndex();

            DFM.SetDataBase(hsEditBox, ThisData.Stiffeners.heigth);
            DFM.SetDataBase(lsEditBox, ThisData.Stiffeners.length);
            DFM.SetDataBase(tsEditBox, ThisData.Stiffeners.thickness);
            DFM.SetDataBase(csEditBox, ThisData.Stiffeners.cutVertical);
            DFM.SetDataBase(cs2EditBox, ThisData.Stiffeners.cutHorizontal);

            DFM.SetDataBase(h1EditBox, ThisData.PrimaryBar.Section.Dimens.h);
            DFM.SetDataBase(b1EditBox, ThisData.PrimaryBar.Section.Dimens.b);
            DFM.SetDataBase(h2EditBox, ThisData.SecondaryBar.Section.Dimens.h);
            DFM.SetDataBase(b2EditBox, ThisData.SecondaryBar.Section.Dimens.b);

            // FindStringExact returns -1 for an unknown name, which leaves the stiffener material
            // combo with no selection.
            stiffenersMaterialComboBox.SelectedIndex = stiffenersMaterialComboBox.FindStringExact(ThisData.Stiffeners.materialName);

            theSameMaterialCheckBox.Checked = ThisData.Geometry.theSameMaterial;
            connImage.Params.SameMaterials = theSameMaterialCheckBox.Checked;
            // Unlike the stiffener combo, an unknown plate material leaves the current selection
            // untouched.
            int materialIndex = theSameMaterialComboBox.Items.IndexOf(ThisData.Plates.materialName);
            if (materialIndex > -1)
                theSameMaterialComboBox.SelectedIndex = materialIndex;

            EnableControls();
            // Draw is used here after a full load, while the event paths use ReDraw.
            connImage.Draw();

            onSetFlag = false;
        }

        protected override void SetDialog_CodeIndependent()
        {
            SetDialog_Common();
        }

        /// <summary>
        /// The section type is taken from the primary bar before SetDialog_Common fills the
        /// stiffener list, so the list matches the section shape; shapes other than O and R leave
        /// the previous TypeSec.
        /// </summary>
        protected override void SetDialog_Robot()
        {
            switch (RobotTieFactory.TieTypeSec(ThisData.PrimaryBar.Section.shapeType))
            {
                case RobotTieFactory.TypeSec.O:
                    connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_O;
                    break;
                case RobotTieFactory.TypeSec.R:
                    connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_R;
                    break;
            }
            connImage.Params.boltsArrangement = ThisData.Bolts.arrangement;
            connImage.Params.stiffenersType = ThisData.Stiffeners.type;

            SetDialog_Common();

            controlRobotJointNoName.SetDialog();

            // In Robot mode CurrentFactory is expected to be a RobotTieFactory; the explicit cast
            // throws for any other type.
            RobotTieFactory factory = (RobotTieFactory)CurrentFactory;

            controlPrimaryBar.SetDialog(factory.JointTie.PrimaryProfile, factory.JointInfo);
            // For joints read from the structure, each bar control also receives the other bar's
            // section and profile.
            if (ThisData.Geometry.isFromStructure)
                controlPrimaryBar.SetSecondProfile(ThisData.SecondaryBar.Section, factory.JointTie.SecondaryProfile, factory.m_RobotApp, ThisExtension.Units);

            controlSecondaryBar.SetDialog(factory.JointTie.SecondaryProfile, factory.JointInfo);
            if (ThisData.Geometry.isFromStructure)
                controlSecondaryBar.SetSecondProfile(ThisData.PrimaryBar.Section, factory.JointTie.PrimaryProfile, factory.m_RobotApp, ThisExtension.Units);
        }

        /// <summary>
        /// Unit names are refreshed and both material combos get the available materials, selecting
        /// the first when the list is not empty; onSetFlag keeps that selection from being pushed
        /// to the plates control.
        /// </summary>
        protected override void SetLayout_Common()
        {
            onSetFlag = true;

            REX.Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);

            stiffenersMaterialComboBox.Items.AddRange(ThisData.availableMaterials);
            if (stiffenersMaterialComboBox.Items.Count > 0)
                stiffenersMaterialComboBox.SelectedIndex = 0;

            theSameMaterialComboBox.Items.AddRange(ThisData.availableMaterials);
            if (theSameMaterialComboBox.Items.Count > 0)
                theSameMaterialComboBox.SelectedIndex = 0;

            onSetFlag = false;
        }

        protected override void SetLayout_CodeIndependent()
        {
            SetLayout_Common();
        }

        /// <summary>
        /// Each bar control receives its section and a callback run after its section button is
        /// clicked; the common layout runs last.
        /// </summary>
        protected override void SetLayout_Robot()
        {
            controlRobotJointNoName.SetLayout();
            controlPrimaryBar.SetLayout(ThisData.PrimaryBar.Section, new REX.Common.Robot.Components.SetDialogDelegate(PrimarySectionButtonAfterClick));
            controlSecondaryBar.SetLayout(ThisData.SecondaryBar.Section, new REX.Common.Robot.Components.SetDialogDelegate(SecondarySectionButtonAfterClick));
            SetLayout_Common();
        }

        /// <summary>
        /// The picture is redrawn whenever the control is shown or hidden.
        /// </summary>
        private void UserControlGeom_VisibleChanged(object sender, System.EventArgs e)
        {
            connImage.ReDraw();
        }

        /// <summary>
        /// Runs after the primary section is chosen and decides whether the secondary bar must take
        /// the same section. O with O: copy when heights differ by more than 1e-08. O with R:
        /// always copy, draw as O, resize plates and use a staggered arrangement. R with O: always
        /// copy, draw as R, drop stiffeners and use a rectangular arrangement. R with R: copy when
        /// height or width differ. Example: primary R 100x50 and secondary R 100x60 differ in width
        /// by 10, so the secondary takes the primary section.
        /// </summary>
        private void PrimarySectionButtonAfterClick()
        {
            bool changeOtherBar = false;
            RobotTieFactory.TypeSec otherType;

            switch (RobotTieFactory.TieTypeSec(ThisData.PrimaryBar.Section.shapeType))
            {
                case RobotTieFactory.TypeSec.O:
                    otherType = RobotTieFactory.TieTypeSec(ThisData.SecondaryBar.Section.shapeType);
                    if (otherType == RobotTieFactory.TypeSec.O)
                    {
                        if (System.Math.Abs(ThisData.PrimaryBar.Section.Dimens.h - ThisData.SecondaryBar.Section.Dimens.h) > 1e-08)
                            changeOtherBar = true;
                    }
                    else if (otherType == RobotTieFactory.TypeSec.R)
                    {
                        changeOtherBar = true;
                        connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_O;
                        ((Extension)ThisExtension).ControlPlates.ChangeProfile(ThisData.PrimaryBar.Section.Dimens.h, ThisData.PrimaryBar.Section.Dimens.b);
                        ((Extension)ThisExtension).ControlConnectors.SetArrangement(Data.BoltsParams.ArrangementType.Staggered);
                    }
                    break;
                case RobotTieFactory.TypeSec.R:
                    otherType = RobotTieFactory.TieTypeSec(ThisData.SecondaryBar.Section.shapeType);
                    switch (otherType)
                    {
                        case RobotTieFactory.TypeSec.O:
                            changeOtherBar = true;
                            connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_R;
                            connImage.Params.stiffenersType = Data.StiffenersParams.Type.No;
                            ((Extension)ThisExtension).ControlPlates.ChangeProfile(ThisData.PrimaryBar.Section.Dimens.h, ThisData.PrimaryBar.Section.Dimens.b);
                            ((Extension)ThisExtension).ControlConnectors.SetArrangement(Data.BoltsParams.ArrangementType.Rectangular);
                            break;
                        case RobotTieFactory.TypeSec.R:
                            if (System.Math.Abs(ThisData.PrimaryBar.Section.Dimens.h - ThisData.SecondaryBar.Section.Dimens.h) > 1e-08
                                || System.Math.Abs(ThisData.PrimaryBar.Section.Dimens.b - ThisData.SecondaryBar.Section.Dimens.b) > 1e-08)
                                changeOtherBar = true;
                            break;
                    }
                    break;
            }

            // A fresh SectionParams is filled from the primary control's section; its name is
            // shown on the primary button.
            REX.Common.Robot.Tools.SectionParams section = new REX.Common.Robot.Tools.SectionParams();
            section.Copy(controlPrimaryBar.usrCtrlProfileLabels.Section);
            controlPrimaryBar.usrCtrlProfileLabels.sectionButton.Text = section.name;

            RobotTieFactory factory = (RobotTieFactory)CurrentFactory;

            // Only when the bars must match is the section written to ThisData, the secondary
            // control, its material combo (when the material name is listed), the factory profile
            // and all four dimension edit boxes.
            if (changeOtherBar)
            {
                ThisData.SecondaryBar.Section = section;
                controlSecondaryBar.usrCtrlProfileLabels.Section = section;
                controlSecondaryBar.usrCtrlProfileLabels.sectionButton.Text = section.name;
                int materialIndex = controlSecondaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf(section.materialName);
                if (materialIndex > -1)
                    controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = materialIndex;

                if (factory != null)
                {
                    factory.JointTie.SecondaryProfile.Section = section.name;
                    factory.JointTie.SecondaryProfile.Material = section.materialName;
                }

                DFM.SetDataBase(h1EditBox, ThisData.PrimaryBar.Section.Dimens.h);
                DFM.SetDataBase(b1EditBox, ThisData.PrimaryBar.Section.Dimens.b);
                DFM.SetDataBase(h2EditBox, ThisData.SecondaryBar.Section.Dimens.h);
                DFM.SetDataBase(b2EditBox, ThisData.SecondaryBar.Section.Dimens.b);
            }

            // The section type may have changed above, so the stiffener list is rebuilt; with
            // onSetFlag false the reselection can run the stiffener handler and notify the
            // connectors control.
            DifferentBarsFunctionality(true);

            // Both bar controls are refreshed with each other's section so their labels reflect
            // the new pairing.
            if (ThisData.Geometry.isFromStructure && factory != null)
            {
                controlPrimaryBar.SetDialog(factory.JointTie.PrimaryProfile, factory.JointInfo);
                controlPrimaryBar.SetSecondProfile(ThisData.SecondaryBar.Section, factory.JointTie.SecondaryProfile, factory.m_RobotApp, ThisExtension.Units);
                controlSecondaryBar.SetDialog(factory.JointTie.SecondaryProfile, factory.JointInfo);
                controlSecondaryBar.SetSecondProfile(ThisData.PrimaryBar.Section, factory.JointTie.PrimaryProfile, factory.m_RobotApp, ThisExtension.Units);
            }
        }

        /// <summary>
        /// Mirror of PrimarySectionButtonAfterClick with the roles swapped: the secondary section
        /// is checked against the primary one and copied onto the primary bar when they must match.
        /// Example: secondary O with h 168.3 and primary O with h 139.7 differ by more than 1e-08,
        /// so the primary takes the secondary section.
        /// </summary>
        private void SecondarySectionButtonAfterClick()
        {
            bool changeOtherBar = false;
            RobotTieFactory.TypeSec otherType;

            switch (RobotTieFactory.TieTypeSec(ThisData.SecondaryBar.Section.shapeType))
            {
                case RobotTieFactory.TypeSec.O:
                    otherType = RobotTieFactory.TieTypeSec(ThisData.PrimaryBar.Section.shapeType);
                    if (otherType == RobotTieFactory.TypeSec.O)
                    {
                        if (System.Math.Abs(ThisData.SecondaryBar.Section.Dimens.h - ThisData.PrimaryBar.Section.Dimens.h) > 1e-08)
                            changeOtherBar = true;
                    }
                    else if (otherType == RobotTieFactory.TypeSec.R)
                    {
                        changeOtherBar = true;
                        connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_O;
                        ((Extension)ThisExtension).ControlPlates.ChangeProfile(ThisData.SecondaryBar.Section.Dimens.h, ThisData.SecondaryBar.Section.Dimens.b);
                        ((Extension)ThisExtension).ControlConnectors.SetArrangement(Data.BoltsParams.ArrangementType.Staggered);
                    }
                    break;
                case RobotTieFactory.TypeSec.R:
                    otherType = RobotTieFactory.TieTypeSec(ThisData.PrimaryBar.Section.shapeType);
                    switch (otherType)
                    {
                        case RobotTieFactory.TypeSec.O:
                            changeOtherBar = true;
                            connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_R;
                            connImage.Params.stiffenersType = Data.StiffenersParams.Type.No;
                            ((Extension)ThisExtension).ControlPlates.ChangeProfile(ThisData.SecondaryBar.Section.Dimens.h, ThisData.SecondaryBar.Section.Dimens.b);
                            ((Extension)ThisExtension).ControlConnectors.SetArrangement(Data.BoltsParams.ArrangementType.Rectangular);
                            break;
                        case RobotTieFactory.TypeSec.R:
                            if (System.Math.Abs(ThisData.SecondaryBar.Section.Dimens.h - ThisData.PrimaryBar.Section.Dimens.h) > 1e-08
                                || System.Math.Abs(ThisData.SecondaryBar.Section.Dimens.b - ThisData.PrimaryBar.Section.Dimens.b) > 1e-08)
                                changeOtherBar = true;
                            break;
                    }
                    break;
            }

            // The secondary control's section is copied into a new SectionParams and its name
            // shown on the secondary button.
            REX.Common.Robot.Tools.SectionParams section = new REX.Common.Robot.Tools.SectionParams();
            section.Copy(controlSecondaryBar.usrCtrlProfileLabels.Section);
            controlSecondaryBar.usrCtrlProfileLabels.sectionButton.Text = section.name;

            RobotTieFactory factory = (RobotTieFactory)CurrentFactory;

            // Here the primary bar is overwritten, then all four edit boxes are reloaded from
            // ThisData.
            if (changeOtherBar)
            {
                ThisData.PrimaryBar.Section = section;
                controlPrimaryBar.usrCtrlProfileLabels.Section = section;
                controlPrimaryBar.usrCtrlProfileLabels.sectionButton.Text = section.name;
                int materialIndex = controlPrimaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf(section.materialName);
                if (materialIndex > -1)
                    controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = materialIndex;

                if (factory != null)
                {
                    factory.JointTie.PrimaryProfile.Section = section.name;
                    factory.JointTie.PrimaryProfile.Material = section.materialName;
                }

                DFM.SetDataBase(h1EditBox, ThisData.PrimaryBar.Section.Dimens.h);
                DFM.SetDataBase(b1EditBox, ThisData.PrimaryBar.Section.Dimens.b);
                DFM.SetDataBase(h2EditBox, ThisData.SecondaryBar.Section.Dimens.h);
                DFM.SetDataBase(b2EditBox, ThisData.SecondaryBar.Section.Dimens.b);
            }

            // Rebuilds the stiffener list for a possibly changed section type and redraws.
            DifferentBarsFunctionality(true);

            if (ThisData.Geometry.isFromStructure && factory != null)
            {
                controlPrimaryBar.SetDialog(factory.JointTie.PrimaryProfile, factory.JointInfo);
                controlPrimaryBar.SetSecondProfile(ThisData.SecondaryBar.Section, factory.JointTie.SecondaryProfile, factory.m_RobotApp, ThisExtension.Units);
                controlSecondaryBar.SetDialog(factory.JointTie.SecondaryProfile, factory.JointInfo);
                controlSecondaryBar.SetSecondProfile(ThisData.PrimaryBar.Section, factory.JointTie.PrimaryProfile, factory.m_RobotApp, ThisExtension.Units);
            }
        }

        /// <summary>
        /// Maps the combo position to a stiffener type; the mapping must match the item order in
        /// FillStiffenersTypesCombo and its inverse in StiffenersTypesIndex. Rectangular: 0 none, 1
        /// vertical, 2 horizontal, 3 both, 4 radial. Otherwise: 0 none, 1 radial, 2 radial with two
        /// bolts. Index -1 or any other value falls to none.
        /// </summary>
        private void stiffenersTypesCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (onSetFlag)
                return;

            System.Windows.Forms.ComboBox combo = sender as System.Windows.Forms.ComboBox;

            if (connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_R)
            {
                switch (combo.SelectedIndex)
                {
                    case 1:
                        connImage.Params.stiffenersType = Data.StiffenersParams.Type.Vertical;
                        break;
                    case 2:
                        connImage.Params.stiffenersType = Data.StiffenersParams.Type.Horizontal;
                        break;
                    case 3:
                        connImage.Params.stiffenersType = Data.StiffenersParams.Type.VerticalAndHorizontal;
                        break;
                    case 4:
                        connImage.Params.stiffenersType = Data.StiffenersParams.Type.Radial;
                        break;
                    default:
                        connImage.Params.stiffenersType = Data.StiffenersParams.Type.No;
                        break;
                }
            }
            else
            {
                switch (combo.SelectedIndex)
                {
                    case 1:
                        connImage.Params.stiffenersType = Data.StiffenersParams.Type.Radial;
                        break;
                    case 2:
                        connImage.Params.stiffenersType = Data.StiffenersParams.Type.Radial2Bolts;
                        break;
                    default:
                        connImage.Params.stiffenersType = Data.StiffenersParams.Type.No;
                        break;
                }
            }

            // After the type changes, the stiffener inputs are re-enabled, the picture redrawn and
            // the connectors control told about the new type.
            EnableControls();
            connImage.ReDraw();
            ((Extension)ThisExtension).ControlConnectors.SetStiffenersType();
        }

        /// <summary>
        /// The flag in Params is set before SetTheSameMaterials, which reads it; otherwise turning
        /// the option on would not apply the chosen material. EnableControls then locks or unlocks
        /// the stiffener material combo.
        /// </summary>
        private void theSameMaterialCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (onSetFlag)
                return;

            System.Windows.Forms.CheckBox checkBox = sender as System.Windows.Forms.CheckBox;
            connImage.Params.SameMaterials = checkBox.Checked;
            REX.Common.Robot.Tools.ControlEnable.Enable(theSameMaterialComboBox, checkBox.Checked, false);
            SetTheSameMaterials(theSameMaterialComboBox.Text);
            EnableControls();
            connImage.ReDraw();
        }

        private void theSameMaterialComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (onSetFlag)
                return;

            // Has effect only while the same-material flag is set, because SetTheSameMaterials
            // checks it.
            SetTheSameMaterials(theSameMaterialComboBox.Text);
        }

        /// <summary>
        /// Image list and items are rebuilt together so each item's image index equals its
        /// position. Example: a circular section gives three items; a rectangular one gives four,
        /// or five when bolts use the Edge arrangement. Any other section type leaves the list
        /// empty.
        /// </summary>
        private void FillStiffenersTypesCombo()
        {
            connectingPlatesImageList.Images.Clear();
            stiffenersTypesComboBox.ImageList = connectingPlatesImageList;
            stiffenersTypesComboBox.Items.Clear();

            int imageIndex = 0;
            switch (connImage.Params.TypeSec)
            {
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                    connectingPlatesImageList.Images.Add(REX.DSteelConnTie.Properties.Resources.Stiffeners_No_Circle);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("1", imageIndex++));
                    connectingPlatesImageList.Images.Add(REX.DSteelConnTie.Properties.Resources.Stiffeners_Circle);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("2", imageIndex++));
                    connectingPlatesImageList.Images.Add(REX.DSteelConnTie.Properties.Resources.Stiffeners_2Bolts_Circle);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("3", imageIndex++));
                    break;
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    connectingPlatesImageList.Images.Add(REX.DSteelConnTie.Properties.Resources.Stiffeners_No_Rect);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("1", imageIndex++));
                    connectingPlatesImageList.Images.Add(REX.DSteelConnTie.Properties.Resources.Stiffeners_Rect_V);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("2", imageIndex++));
                    connectingPlatesImageList.Images.Add(REX.DSteelConnTie.Properties.Resources.Stiffeners_Rect_H);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("3", imageIndex++));
                    connectingPlatesImageList.Images.Add(REX.DSteelConnTie.Properties.Resources.Stiffeners_Rect_VH);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("4", imageIndex++));
                    if (connImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Edge)
                    {
                        connectingPlatesImageList.Images.Add(REX.DSteelConnTie.Properties.Resources.Stiffeners_Rect_X);
                        stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("5", imageIndex++));
                    }
                    break;
            }
        }

        /// <summary>
        /// Only with the same-material flag: the stiffener material matching the name is selected
        /// and its index kept in Tag so EnableControls can restore it; the plates control is told
        /// in every flagged case, even when the name is not listed.
        /// </summary>
        private void SetTheSameMaterials(string materialName)
        {
            if (connImage.Params.SameMaterials)
            {
                int materialIndex = stiffenersMaterialComboBox.Items.IndexOf(materialName);
                if (materialIndex > -1)
                {
                    stiffenersMaterialComboBox.SelectedIndex = materialIndex;
                    stiffenersMaterialComboBox.Tag = materialIndex;
                }
                ((Extension)ThisExtension).ControlPlates.SetTheSameMaterial(theSameMaterialComboBox.Text);
            }
        }

        /// <summary>
        /// Inverse of the handler mapping for the current section type. Radial on a rectangular
        /// section maps to 4 only when the fifth item exists, otherwise to 0; a type not offered
        /// for the section, such as Vertical on a circular section, maps to 0.
        /// </summary>
        private int StiffenersTypesIndex()
        {
            if (connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_R)
            {
                switch (connImage.Params.stiffenersType)
                {
                    case Data.StiffenersParams.Type.Vertical:
                        return 1;
                    case Data.StiffenersParams.Type.Horizontal:
                        return 2;
                    case Data.StiffenersParams.Type.VerticalAndHorizontal:
                        return 3;
                    case Data.StiffenersParams.Type.Radial:
                        return stiffenersTypesComboBox.Items.Count > 4 ? 4 : 0;
                    default:
                        return 0;
                }
            }

            switch (connImage.Params.stiffenersType)
            {
                case Data.StiffenersParams.Type.Radial:
                    return 1;
                case Data.StiffenersParams.Type.Radial2Bolts:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Refills the stiffener list, reselects the current type and redraws.
        /// </summary>
        private void DifferentBarsFunctionality(bool afterSectionChanging = false)
        {
            FillStiffenersTypesCombo();
            stiffenersTypesComboBox.SelectedIndex = StiffenersTypesIndex();
            connImage.ReDraw();
        }

        /// <summary>
        /// All five stiffener boxes and their labels follow one flag: enabled boxes use the Gray
        /// on-disable action and disabled ones Clear.
        /// </summary>
        private void EnableControls()
        {
            bool stiffenersEnabled = connImage.Params.stiffenersType != Data.StiffenersParams.Type.No;

            hsIndexLabel.Enabled = stiffenersEnabled;
            hsEditBox.Enabled = stiffenersEnabled;
            hsEditBox.OnDisableAction = hsEditBox.Enabled ? REX.Controls.Common.EOnDisable.Gray : REX.Controls.Common.EOnDisable.Clear;

            lsIndexLabel.Enabled = stiffenersEnabled;
            lsEditBox.Enabled = stiffenersEnabled;
            lsEditBox.OnDisableAction = lsEditBox.Enabled ? REX.Controls.Common.EOnDisable.Gray : REX.Controls.Common.EOnDisable.Clear;

            tsIndexLabel.Enabled = stiffenersEnabled;
            tsEditBox.Enabled = stiffenersEnabled;
            tsEditBox.OnDisableAction = tsEditBox.Enabled ? REX.Controls.Common.EOnDisable.Gray : REX.Controls.Common.EOnDisable.Clear;

            csIndexLabel.Enabled = stiffenersEnabled;
            csEditBox.Enabled = stiffenersEnabled;
            csEditBox.OnDisableAction = csEditBox.Enabled ? REX.Controls.Common.EOnDisable.Gray : REX.Controls.Common.EOnDisable.Clear;

            cs2IndexLabel.Enabled = stiffenersEnabled;
            cs2EditBox.Enabled = stiffenersEnabled;
            cs2EditBox.OnDisableAction = cs2EditBox.Enabled ? REX.Controls.Common.EOnDisable.Gray : REX.Controls.Common.EOnDisable.Clear;

            // The stiffener material combo is editable only when stiffeners exist and materials
            // are not shared; when shared, the index stored in Tag is restored, and a Tag never
            // set converts to 0.
            REX.Common.Robot.Tools.ControlEnable.Enable(stiffenersMaterialComboBox, stiffenersEnabled && !connImage.Params.SameMaterials, false);
            if (stiffenersEnabled && connImage.Params.SameMaterials)
                stiffenersMaterialComboBox.SelectedIndex = System.Convert.ToInt16(stiffenersMaterialComboBox.Tag);

            // The shared material combo simply follows the check box.
            REX.Common.Robot.Tools.ControlEnable.Enable(theSameMaterialComboBox, theSameMaterialCheckBox.Checked, false);
        }
    }
}
