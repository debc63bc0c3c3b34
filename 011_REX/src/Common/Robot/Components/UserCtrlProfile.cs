/*
 * Section and material picker for one joint component: a button shows the section name and a combo
 * lists steel materials. SetLayout stores the Robot application, the SectionParams object to edit
 * and a refresh delegate; SetDialog fills the combo and shows the section, SetData copies the
 * shown values back into that same SectionParams object, and the button click edits the component
 * in Robot and rereads the section. SetLayout (or the LTFrame3D constructor) must run first, since
 * SetDialog and SetData read m_Section.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RobotOM;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;

namespace REX.Common.Robot.Components
{
    public partial class UserCtrlProfile : REXExtensionControl
    {
        private ControlMode controlMode = ControlMode.SteelConn;

        public enum ControlMode
        {
            SteelConn       = 0,
            LTFrame3D       = 1,
        }

        /// <summary>
        /// m_Section is the caller's object, not a copy, so SetData and the button click change
        /// what the caller holds.
        /// </summary>
        public SectionParams m_Section = null;

        public SectionParams Section
        { get { return m_Section; } set { m_Section = value; } }

        private RJointProfile m_Profile;
        public RJointProfile Profile
        {
            get
            {
                return this.m_Profile;
            }
            set
            {
                // Assigning Profile copies Material and Section into the existing profile instead
                // of replacing the reference.
                this.m_Profile.Material = value.Material;
                this.m_Profile.Section = value.Section;
            }
        }
 
        RobotApplication m_RobotApp;        
        RJointConnectionInfo m_JointInfo;
        IRJointComponentType m_Type;

        public IRJointComponentType Type
        { get { return m_Type; } set { m_Type = value; } }

        SetDialogDelegate m_SetDialogDelegate;
        
        public UserCtrlProfile(ControlMode controlMode_, REXExtension Ext) : base(Ext)
        {
            controlMode = controlMode_;

            // Only LTFrame3D gets the Robot application and an empty section here; SteelConn
            // relies on SetLayout for both.
            if (controlMode == ControlMode.LTFrame3D)
            {
                m_RobotApp = ThisExtension.Robot.RobotApplication as RobotApplication;
                
                Section = new SectionParams();
                Section.name = "";
                Section.materialName = "";
            }

            InitializeComponent();           
        }

        // Necessary for visual studio not to crash        
        public UserCtrlProfile()
        {
            InitializeComponent();
        }
             
        // Create 

        public void SetParameters(REXExtension Ext, IRJointComponentType type)
        {
            ThisExtension = Ext;            
            m_Type = type;
        }

        // Create

        internal void SetLayout(SectionParams section, SetDialogDelegate setDialogDelegate)
        {
            Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);

            m_RobotApp = ThisExtension.Robot.RobotApplication as RobotApplication;
            
            m_Section = section;

            this.m_SetDialogDelegate = setDialogDelegate;
        }

        // Set Dialog

        public void SetDialog()
        {
            
        }            
        // Set Dialog
        public void SetDialog(RJointProfile profile, RJointConnectionInfo JointInfo)
        {            
            m_Profile = profile;
            m_JointInfo = JointInfo;

            string[] materials = new string[1];
            // Materials are loaded fresh on every call, replacing the combo's previous items.
            RobotDataManagers.LoadSteelMaterials(ref materials, m_RobotApp);
            materialCombo.Items.Clear();
            materialCombo.Items.AddRange(materials);

            string material;
            int index = 0;

            sectionButton.Text = m_Section.name;
            material = m_Section.materialName;
            index = materialCombo.Items.IndexOf(material);
            // The combo is a DropDownList, so a material not in the loaded list would not display;
            // it is appended and selected, e.g. a section with material "X" absent from the list
            // shows "X" as a new last item.
            if (index < 0)
            {
                materialCombo.Items.Add(material);
                materialCombo.SelectedIndex = materialCombo.Items.IndexOf(material);
            }
            else
                materialCombo.SelectedIndex = index;
        }       
        // Set Data            
        public void SetData()
        {
            // Values are read back from the controls, so whatever is selected or shown on the
            // button becomes the section's material and name.
            m_Section.materialName = materialCombo.Text;
            m_Section.name = sectionButton.Text;
        }

        // Button Click

        // By user click launch section dialog                        
        private void sectionButton_Click(object sender, EventArgs e)
        {
            // The button does nothing in LTFrame3D mode.
            if (controlMode == ControlMode.SteelConn)
            {
                ((IRJointProfile)m_Profile).EditComponent(m_Type);
                // After Robot edits the component, the section data are reread into m_Section for
                // the joint's node, using the extension's units and the connection's definition
                // type.
                RobotDataManagers.ReadSectionData(((IRJointConnectionInfo)m_JointInfo).Node, (RJointProfile)m_Profile, ref m_Section, m_RobotApp, this.ThisExtension.Units, m_JointInfo.DefType);

                // The material chosen before the refresh is saved and put back after the delegate
                // runs, so the user's selection survives the dialog being redrawn.
                string material = materialCombo.Text;
                m_SetDialogDelegate();
                materialCombo.Text = material;
            }
        }        
    }
}
