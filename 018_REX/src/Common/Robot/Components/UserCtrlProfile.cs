/*
 * Edits one joint profile: a button shows the section name and a drop-down lists steel materials.
 * SetLayout supplies the section and a redraw callback, SetDialog fills the controls from that
 * section, and SetData writes the controls' text back into it. In SteelConn mode, clicking the
 * button opens Robot's component editor on the profile, rereads the section data, invokes the
 * callback and restores the chosen material. In LTFrame3D mode, the constructor prepares the Robot
 * application and an empty section itself, and the button does nothing.
 */
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using RobotOM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Robot.Components
{
    public class UserCtrlProfile : REXExtensionControl
    {
        public enum ControlMode
        {
            SteelConn, LTFrame3D
        }

        private ControlMode controlMode;
        /// <summary>
        /// SetData writes into whatever object this holds; ReadSectionData receives it by ref and
        /// may replace it.
        /// </summary>
        public REX.Common.Robot.Tools.SectionParams m_Section = null;
        RJointProfile m_Profile;
        RobotApplication m_RobotApp;
        RJointConnectionInfo m_JointInfo;
        IRJointComponentType m_Type;
        SetDialogDelegate m_SetDialogDelegate;

        public SectionParams Section
        {
            get { return m_Section; }
            set { m_Section = value; }
        }

        /// <summary>
        /// The setter copies only Material and Section into the existing profile and does not
        /// replace it, so SetDialog must have set m_Profile first.
        /// </summary>
        public RJointProfile Profile
        {
            get   { return m_Profile; }
            set
            {
                m_Profile.Material = value.Material;
                m_Profile.Section = value.Section;
            }
        }

        public IRJointComponentType Type
        {
            get { return m_Type; }
            set {  m_Type = value;  }
        }

        public UserCtrlProfile(UserCtrlProfile.ControlMode controlMode_, REXExtension Ext):base(Ext)
        {
            controlMode = controlMode_;
            if(controlMode == UserCtrlProfile.ControlMode.LTFrame3D)
            {
                // Gives SetDialog a Robot application for loading materials and a section with
                // empty names to read without SetLayout.
                m_RobotApp = ThisExtension.Robot.RobotApplication as RobotApplication;
                Section = new SectionParams();
                Section.name = "";
                Section.materialName = "";
            }
            InitializeComponent();
        }

        public UserCtrlProfile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets a control built with the parameterless constructor, such as the labelled subclass,
        /// receive its extension and component type afterwards.
        /// </summary>
        public void SetParameters(REXExtension Ext, IRJointComponentType type)
        {
                ThisExtension = Ext;
                m_Type = type;
        }
      
        internal void SetLayout(REX.Common.Robot.Tools.SectionParams section, SetDialogDelegate setDialogDelegate)
        {
            REXTools.UpdateUnitName(base.ThisExtension, this);

            m_RobotApp = ThisExtension.Robot.RobotApplication as RobotApplication;
            m_Section = section;
            m_SetDialogDelegate = setDialogDelegate;
        }

        public void SetDialog()
        {
        }

        /// <summary>
        /// Reads m_Section and m_RobotApp, so SetLayout (or the LTFrame3D constructor) must have
        /// run first.
        /// </summary>
        public void SetDialog(RJointProfile profile, RJointConnectionInfo JointInfo)
        {
            m_Profile = profile;
            m_JointInfo = JointInfo;
    
            // Passed by ref, so LoadSteelMaterials can replace this one-slot array with the loaded
            // list.
            string[] materialString = new string[1];

            Tools.RobotDataManagers.LoadSteelMaterials(ref materialString, m_RobotApp);

            materialCombo.Items.Clear();
            materialCombo.Items.AddRange(materialString);

            string materialName;
            int index = 0;

            sectionButton.Text = m_Section.name;

            materialName = m_Section.materialName;
                            
            index = materialCombo.Items.IndexOf(materialName);

            // A material the loaded list lacks is appended and selected, so the section's stored
            // material is still shown.
            if (index < 0)
            {
                materialCombo.Items.Add(materialName);
                materialCombo.SelectedIndex = materialCombo.Items.IndexOf(materialName);
            }
            else
                materialCombo.SelectedIndex = index;
        }

        /// <summary>
        /// Copies text without checks; the section name comes from the button caption set in
        /// SetDialog.
        /// </summary>
        public void SetData()
        {
            m_Section.materialName = materialCombo.Text;
            m_Section.name = sectionButton.Text;
        }

        private void sectionButton_Click(object sender, EventArgs e)
        {
            if(controlMode == ControlMode.SteelConn)
            {
                m_Profile.EditComponent(m_Type);

                // Rereads using the joint's own DefType, whereas a member swap always uses
                // I_JCDT_IN_STRUCTURE.
                RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_Profile, ref m_Section, m_RobotApp, base.ThisExtension.Units, m_JointInfo.DefType);

                // Saved before the callback and restored after it, so the user's material choice
                // is kept whatever the redraw does to the combo.
                string materialName = materialCombo.Text;

                m_SetDialogDelegate.Invoke();

                materialCombo.Text = materialName;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCtrlProfile));
            this.sectionButton = new System.Windows.Forms.Button();
            this.materialCombo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // sectionButton
            // 
            resources.ApplyResources(this.sectionButton, "sectionButton");
            this.sectionButton.Name = "sectionButton";
            this.sectionButton.UseVisualStyleBackColor = true;
            this.sectionButton.Click += new System.EventHandler(this.sectionButton_Click);
            // 
            // materialCombo
            // 
            this.materialCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialCombo.FormattingEnabled = true;
            resources.ApplyResources(this.materialCombo, "materialCombo");
            this.materialCombo.Name = "materialCombo";
            // 
            // UserCtrlProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.materialCombo);
            this.Controls.Add(this.sectionButton);
            this.Name = "UserCtrlProfile";
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Button sectionButton;
        public System.Windows.Forms.ComboBox materialCombo;
        #endregion
    }
}
