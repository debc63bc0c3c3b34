/*
 * Member block of a joint dialog that hosts a UserCtrlProfile for the section and material and a
 * label for the member number. SetLayout forwards the section and refresh delegate to the profile
 * control, SetDialog passes the profile and connection info down and sets the member label, and
 * SetData lets the profile control write back its values. Enable blanks the fields or restores
 * them from the last values given to SetDialog.
 */
using System;
using System.Windows.Forms;
using RobotOM;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;

namespace REX.Common.Robot.Components
{  
    public partial class UserControlRobotElem : REXExtensionControl
    {
        private RJointConnectionInfo m_JointInfo;
        private RJointProfile m_Profile;
        
        /// <summary>
        /// The component type goes to the profile control, which uses it when the section button
        /// opens the Robot component editor.
        /// </summary>
        public UserControlRobotElem(REXExtension Ext, IRJointComponentType type) : base(Ext)
        {
            InitializeComponent();
            usrCtrlProfile.SetParameters(Ext, type);
        }

        public UserControlRobotElem()
        {
            InitializeComponent();
        }

        internal void SetLayout(SectionParams section, SetDialogDelegate setDialogDelegate)
        {            
            Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);            
            usrCtrlProfile.SetLayout(section, setDialogDelegate);
        }

        //    Sets data to Dialog (retrieves from Robot data server)                            
        internal void SetDialog(RJointProfile profile, RJointConnectionInfo JointInfo)
        {           
            m_JointInfo = JointInfo;
            m_Profile = profile;
            
            usrCtrlProfile.SetDialog(m_Profile, m_JointInfo);

            // The member label is shown only for connections whose definition type is not
            // I_JCDT_AUTOMATIC_CALC; a null connection info hides it.
            if (m_JointInfo != null && m_JointInfo.DefType != IRJointConnectionDefType.I_JCDT_AUTOMATIC_CALC)
            {
                memberNoLabel.Show();

                IRJointProfile jProfile = m_Profile as IRJointProfile;
                // A bar number of 0 or below shows an empty label instead of the number.
                if (jProfile.BarNumber > 0) 
                    memberNoLabel.Text = jProfile.BarNumber.ToString();
                else
                    memberNoLabel.Text = "";
            }
            else memberNoLabel.Hide();
        }
        //    Gets data from Dialog (store to Robot data server)
        public void SetData()
        {           
            usrCtrlProfile.SetData();                                                     
        }
        //    Changes state of dialog controls 
        public void Enable(Boolean enable)
        {            
            // Disabling clears the displayed values but keeps m_Profile and m_JointInfo, so a
            // later Enable(true) can refill them.
            if (enable == false)
            {
                memberNoLabel.Text = "";
                usrCtrlProfile.sectionButton.Text = "";
                usrCtrlProfile.materialCombo.SelectedIndex = -1;
                return;
            }

            // Re-enabling does nothing until SetDialog has stored both a profile and a connection
            // info.
            if (m_Profile != null && m_JointInfo != null) SetDialog(m_Profile, m_JointInfo);
        }
    }
}
