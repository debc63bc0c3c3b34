using REX.Common;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RobotOM;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>
    /// User control for angles
    /// </summary>
    internal partial class UsrCtrlAngles : UserControlBaseClass
    {
        //
        // Controls
        //

        private Revit.UserCtrlProfile revitCtrlProfile;	// Control of angle cross-section

        //
        // Public functions
        //

        /// <summary>
        /// The constructor for windows form designer
        /// </summary>
        public UsrCtrlAngles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The constructor for Code side control
        /// </summary>
        /// <param name="Ext">Code main extension</param>
        public UsrCtrlAngles(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the host controls are added into
            // m_ElementPanel, which the designer creates.
            InitializeControl();
        }

        //
        // CodeIndependent implementations of abstract functions
        //

        /// <summary>
        /// Layout initialization of CodeIndependent controls
        /// </summary>
        protected override void InitializeControl_CodeIndependent()
        {
            // user control of angle column base plate profile
            revitCtrlProfile = new Revit.UserCtrlProfile(this.ThisMainExtension);
            m_ElementPanel.Controls.Add(revitCtrlProfile);
            revitCtrlProfile.Dock = DockStyle.Fill;
        }

        //
        // Robot implementations of abstract functions
        //

        /// <summary>
        /// Layout initialization of <see cref="RobotOM"/> controls
        /// </summary>
        protected override void InitializeControl_Robot()
        {
            // user control of angle column base plate profile
            m_CtrlRobotElement = new REX.Common.Robot.Components.UserCtrlProfileWithLabels();
            m_CtrlRobotElement.SetParameters(this.ThisExtension, IRJointComponentType.I_JCT_PINNED_COLUMN_BASE);
            m_ElementPanel.Controls.Add(m_CtrlRobotElement);
            m_CtrlRobotElement.Dock = DockStyle.Fill;
        }

        //
        // Common protected functions
        //

        /// <summary>
        /// Layout Definition for <see cref="REX.Common.REXDialogLayoutManager"/>
        /// </summary>
        protected override void SetLayout_Common()
        {
            // Units
            DFM.AddUnitObject(laEditBox, Autodesk.REX.Framework.EUnitType.UT_Length, 1);
            DFM.AddUnitObject(nbEditBox, Autodesk.REX.Framework.EUnitType.UT_Number, 1);
            DFM.AddUnitObject(ehEditBox, Autodesk.REX.Framework.EUnitType.UT_Length, 1);
            DFM.AddUnitObject(pEditBox, Autodesk.REX.Framework.EUnitType.UT_Length, 1);

            // Min values
            DFM.SetBaseMinValue(laEditBox, true, 1.0E-12);
            // The number of bolts is bounded to the range 1 to 2.
            DFM.SetBaseMinValue(nbEditBox, true, 1.0);
            DFM.SetBaseMaxValue(nbEditBox, true, 2.0);
            DFM.SetBaseMinValue(ehEditBox, true, 1.0E-12);
            DFM.SetBaseMinValue(pEditBox, true, 1.0E-12);
        }

        /// <summary>
        /// Setting dialog values - common for <see cref="RobotOM"/> and Code version
        /// </summary>
        protected override void SetDialog_CodeIndependent()
        {
            // Lists are cleared before filling because this runs on every dialog refresh, and
            // AddRange alone would duplicate the entries.
            revitCtrlProfile.MaterialCombo.Items.Clear();
            revitCtrlProfile.MaterialCombo.Items.AddRange(ThisData.Global.availableMaterials);

            revitCtrlProfile.SectionCombo.Items.Clear();
            revitCtrlProfile.sectionCombo_AddRange(ThisMainExtension.RevitFactory.RevitData.FamiliesLSection.Keys.ToArray());

            // The layout is applied before the values are pushed by SetDialog below.
            revitCtrlProfile.SetLayout(ThisData.Angles.section, null);

            GradeComboBox.Items.Clear();
            DiameterComboBox.Items.Clear();

            // With no available classes the combo stays empty, and SetData_Common leaves the
            // stored grade unchanged.
            if (ThisData.Global.availableBoltsClasses.Length != 0)
            {
                GradeComboBox.Items.AddRange(ThisData.Global.availableBoltsClasses);
                GradeComboBox.SelectedItem = ThisData.Angles.className;
                // When the stored grade is not among the available classes, SelectedItem finds no
                // match and the index stays -1, so the first class is shown instead. The data
                // keeps the old grade until SetData_Common runs.
                if (GradeComboBox.SelectedIndex < 0)
                    GradeComboBox.SelectedIndex = 0;
            }

            if (ThisData.Global.availableBoltDiameters.Length != 0)
            {
                DiameterComboBox.Items.AddRange(ThisData.Global.availableBoltDiameters);
                DiameterComboBox.SelectedItem = ThisData.Angles.diam;
                // When the stored diameter is not in the list, the first diameter is shown, as
                // with the grade.
                if (DiameterComboBox.SelectedIndex < 0)
                    DiameterComboBox.SelectedIndex = 0;
            }

            // Angles
            DFM.SetDataBase(laEditBox, ThisData.Angles.l);
            DFM.SetDataBase(nbEditBox, ThisData.Angles.n);
            DFM.SetDataBase(ehEditBox, ThisData.Angles.a);
            DFM.SetDataBase(pEditBox, ThisData.Angles.e);

            // Profile values are loaded into the control only for a pinned column base.
            if (ThisData.Global.columnBaseType == Data.ColumnBaseType.PINNED)
            {
                revitCtrlProfile.SetDialog();
            }
        }

        /// <summary>
        /// Setting dialog values - common for <see cref="RobotOM"/> and Code version
        /// </summary>
        protected override void SetDialog_Robot()
        {
            // SetDialog is passed so the profile control can trigger a full dialog refresh.
            m_CtrlRobotElement.SetLayout(ThisData.Angles.section, SetDialog);

            GradeComboBox.Items.Clear();
            DiameterComboBox.Items.Clear();

            if (ThisData.Global.availableBoltsClasses.Length != 0)
            {
                GradeComboBox.Items.AddRange(ThisData.Global.availableBoltsClasses);
                GradeComboBox.SelectedItem = ThisData.Angles.className;
                if (GradeComboBox.SelectedIndex < 0)
                    GradeComboBox.SelectedIndex = 0;
            }

            if (ThisData.Global.availableBoltDiameters.Length != 0)
            {
                DiameterComboBox.Items.AddRange(ThisData.Global.availableBoltDiameters);
                DiameterComboBox.SelectedItem = ThisData.Angles.diam;
                if (DiameterComboBox.SelectedIndex < 0)
                    DiameterComboBox.SelectedIndex = 0;
            }

            // Angles
            DFM.SetDataBase(laEditBox, ThisData.Angles.l);
            DFM.SetDataBase(nbEditBox, ThisData.Angles.n);
            DFM.SetDataBase(ehEditBox, ThisData.Angles.a);
            DFM.SetDataBase(pEditBox, ThisData.Angles.e);

            // The profile is read only for a pinned joint (its angles are the square) in the Robot context, as the
            // casts below rely on that joint type.
            if (ThisMainExtension.IsRobotContext && ((Extension)ThisExtension).RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned)
            {
                m_CtrlRobotElement.SetDialog(((IRJointColumnSquare)((IRJointPinnedColumnBase)((Extension)ThisExtension).RobotFactory.JointPinnedColumn).Square).Profile, ((Extension)ThisExtension).RobotFactory.JointInfo);
            }
        }

        //
        // CodeIndependent implementations
        //

        /// <summary>
        /// Save common dialog data
        /// </summary>
        protected override void SetData_Common()
        {
            ThisData.Angles.l = DFM.GetDataBase(laEditBox);
            // The edit box holds a double, and the cast truncates toward zero, so 1.9 is stored as
            // 1. With the base range of 1 to 2, the stored count is 1 or 2.
            ThisData.Angles.n = (int)DFM.GetDataBase(nbEditBox);
            ThisData.Angles.a = DFM.GetDataBase(ehEditBox);
            ThisData.Angles.e = DFM.GetDataBase(pEditBox);

            // A null selection happens only when the list was empty, and then the stored grade is
            // kept.
            if (GradeComboBox.SelectedItem != null)
                ThisData.Angles.className = GradeComboBox.SelectedItem.ToString();

            if (DiameterComboBox.SelectedItem != null)
                ThisData.Angles.diam = DiameterComboBox.SelectedItem.ToString();
        }

        /// <summary>
        /// Save dialog settings to Revit
        /// </summary>
        protected override void SetData_CodeIndependent()
        {
            // Shared fields are saved before the profile control writes its own data.
            SetData_Common();

            revitCtrlProfile.SetData();
        }

        /// <summary>
        /// Save dialog settings to Robot
        /// </summary>
        protected override void SetData_Robot()
        {
            SetData_Common();

            m_CtrlRobotElement.SetData();
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is null when the designer created no components.
            if (disposing && (components != null))  { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
