/*
 * Wraps the profile editor UserCtrlProfileWithLabels together with a member-number drop-down.
 * SetLayout passes the section and the redraw callback to the inner editor, SetDialog loads the
 * profile and joint, and SetSecondProfile then supplies an optional second profile. For a joint
 * that is not standalone, the inner editor is disabled and the drop-down is shown. Picking the
 * other bar swaps bar number, material and section between the two profiles, rereads both
 * sections' data and invokes the callback. onSetDialogFlag blocks that swap while the code itself
 * is refilling the drop-down.
 */
using REX.Common.Engine.Controls;
using RobotOM;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Robot.Components
{
    public class UserControlRobotElemWithLabels : REXExtensionControl
    {
        RJointConnectionInfo m_JointInfo;
        RJointProfile m_Profile;
        RJointProfile m_SecondProfile;
        REX.Common.Robot.Tools.SectionParams m_Section = null;
        REX.Common.Robot.Tools.SectionParams m_SecondSection = null;
        /// <summary>
        /// Set true only by SetSecondProfile; SetDialog resets it, so SetSecondProfile must follow
        /// SetDialog for both bars to be offered.
        /// </summary>
        bool canSwapProfiles;
        SetDialogDelegate m_SetDialogDelegate;
        /// <summary>
        /// Raised around each programmatic fill, because setting SelectedIndex fires
        /// SelectedIndexChanged, which would otherwise swap the profiles.
        /// </summary>
        bool onSetDialogFlag;
        RobotApplication m_RobotApp;

        REXUnits units;

        /// <summary>
        /// Passes the extension and component type on to the inner editor.
        /// </summary>
        public UserControlRobotElemWithLabels(REXExtension Ext, IRJointComponentType type)
            : base(Ext)
        {

            InitializeComponent();

            usrCtrlProfileLabels.SetParameters(Ext, type);
        }

        /// <summary>
        /// The inner editor gets no extension or component type here; designer code sets its
        /// ThisExtension to null.
        /// </summary>
        public UserControlRobotElemWithLabels()
        {
            InitializeComponent();
        }


        /// <summary>
        /// FillMemberNoCombo reads m_Profile here, so SetDialog must already have supplied the
        /// first profile.
        /// </summary>
        public void SetSecondProfile(REX.Common.Robot.Tools.SectionParams section, RJointProfile profile, RobotApplication RobotApp, REXUnits units)
        {
            onSetDialogFlag = true;
            canSwapProfiles = true;
            m_SecondProfile = profile;
            m_SecondSection = section;
            m_RobotApp = RobotApp;
            this.units = units;
            FillMemberNoCombo();
            onSetDialogFlag = false;
        }


        internal void SetLayout(REX.Common.Robot.Tools.SectionParams section, SetDialogDelegate setDialogDelegate)
        {
            REXTools.UpdateUnitName(base.ThisExtension, this);

            m_Section = section;
            m_SetDialogDelegate = setDialogDelegate;

            usrCtrlProfileLabels.SetLayout(section, setDialogDelegate);
        }

        internal void SetDialog(RJointProfile profile, RJointConnectionInfo JointInfo)
        {
            onSetDialogFlag = true;

            m_JointInfo = JointInfo;
            m_Profile = profile;
            canSwapProfiles = false;
            usrCtrlProfileLabels.SetDialog(m_Profile, m_JointInfo);

            // A null joint or a standalone joint offers no member choice and leaves the inner
            // editor enabled.
            if (m_JointInfo != null && m_JointInfo.DefType != IRJointConnectionDefType.I_JCDT_STANDALONE)
            {
                memberLabel.Show();
                memberNoComboBox.Show();
                this.FillMemberNoCombo();
                this.usrCtrlProfileLabels.Enabled = false;
            }
            else
            {
                memberLabel.Hide();
                memberNoComboBox.Hide();
                this.usrCtrlProfileLabels.Enabled = true;
            }
            onSetDialogFlag = false;
        }

        /// <summary>
        /// Item 0 is always the current profile's bar number and is selected; the second bar is
        /// added only when swapping is allowed.
        /// </summary>
        private void FillMemberNoCombo()
        {
            memberNoComboBox.Items.Clear();

            memberNoComboBox.Items.Add(m_Profile.BarNumber.ToString());
            memberNoComboBox.SelectedIndex = 0;
            if (canSwapProfiles)
                memberNoComboBox.Items.Add(m_SecondProfile.BarNumber.ToString());
      
        }
       
        public void SetData()
        {
            usrCtrlProfileLabels.SetData();
        }

        /// <summary>
        /// Swaps on any index change, not only on a move to index 1. For example, with bars 5 and 8
        /// listed, picking "8" makes m_Profile bar 8 and m_SecondProfile bar 5; picking "5" again
        /// swaps them back.
        /// </summary>
        private void memberNoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag)
                return;

            double angle = m_Profile.Angle;
            int index = m_Profile.BarNumber;
            string material = m_Profile.Material;
            string section = m_Profile.Section;

            
            m_Profile.BarNumber = m_SecondProfile.BarNumber;
            m_Profile.Material = m_SecondProfile.Material;
            m_Profile.Section = m_SecondProfile.Section;
            
            m_SecondProfile.BarNumber = index;
            m_SecondProfile.Material = material;
            m_SecondProfile.Section = section;

            // Both sections are reread with I_JCDT_IN_STRUCTURE, the same type under which the
            // drop-down was shown.
            REX.Common.Robot.Tools.RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_Profile, ref m_Section, m_RobotApp, units, IRJointConnectionDefType.I_JCDT_IN_STRUCTURE);
            REX.Common.Robot.Tools.RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_SecondProfile, ref m_SecondSection, m_RobotApp, units, IRJointConnectionDefType.I_JCDT_IN_STRUCTURE);

            // Invoked only after both sections are updated, so the redraw sees the swapped data.
            m_SetDialogDelegate.Invoke();
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlRobotElemWithLabels));
            this.usrCtrlProfileLabels = new UserCtrlProfileWithLabels();            
            this.memberLabel = new System.Windows.Forms.Label();
            this.memberNoComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // usrCtrlProfileLabels
            // 
            this.usrCtrlProfileLabels.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.usrCtrlProfileLabels, "usrCtrlProfileLabels");
            this.usrCtrlProfileLabels.Name = "usrCtrlProfileLabels";
            this.usrCtrlProfileLabels.ThisExtension = null;
            // 
            // memberLabel
            // 
            resources.ApplyResources(this.memberLabel, "memberLabel");
            this.memberLabel.Name = "memberLabel";
            this.memberLabel.UseWaitCursor = true;
            // 
            // memberNoComboBox
            // 
            this.memberNoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memberNoComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.memberNoComboBox, "memberNoComboBox");
            this.memberNoComboBox.Name = "memberNoComboBox";
            this.memberNoComboBox.SelectedIndexChanged += new System.EventHandler(this.memberNoComboBox_SelectedIndexChanged);
            // 
            // UserControlRobotElemWithLabels
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.memberNoComboBox);
            this.Controls.Add(this.usrCtrlProfileLabels);
            this.Controls.Add(this.memberLabel);
            this.Name = "UserControlRobotElemWithLabels";
            this.ResumeLayout(false);

        }

        public UserCtrlProfileWithLabels usrCtrlProfileLabels;
        public System.Windows.Forms.Label memberLabel;
        public System.Windows.Forms.ComboBox memberNoComboBox;
        #endregion
    }
}
