/*
 * Joint connection number and name editor: SetLayout captures the Robot application, SetDialog
 * loads the current connection and fills both combo boxes from every connection on the connection
 * server, and SetData writes edited values back into that connection info. SetLayout must run
 * before SetDialog, because SetDialog and UpdateJointsNoName return at once while m_RobotApp is
 * null. Any accepted edit marks the connection type as I_JCT_CALC, which is what WasChanged
 * reports.
 */
using System;
using System.Windows.Forms;
using RobotOM;
using System.Drawing.Drawing2D;

namespace REX.Common.Robot.Components
{
    public partial class UserControlJointNoName : REXExtensionControl
    {
        private REXExtension m_Ext;
        private RobotApplication m_RobotApp;
        private RJointConnectionInfo m_JointInfo;

        public UserControlJointNoName(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            m_Ext = Ext;
        }

        public RJointConnectionInfo JointInfo
        {
            get { return m_JointInfo; }           
        }
        /// <summary>
        /// True only after SetData has changed the number or the name, since both branches there
        /// set the type to I_JCT_CALC.
        /// </summary>
        public bool WasChanged
        { get { return m_JointInfo != null && IRJointConnectionType.I_JCT_CALC == m_JointInfo.Type; } }

        public void UpdateJointsNoName()
        {
            if (m_RobotApp == null) return;
            RJointConnectionServer server = (RJointConnectionServer)m_RobotApp.Project.Connections;
            RJointConnectionInfo jInfo;
            // The numbers array is walked from 1 to Count inclusive.
            IRobotNumbersArray jNums = server.GetAllNumbers();
            for (int i = 1; i <= jNums.Count; i++)
            {
                int id = jNums.Get(i);
                jInfo = (RJointConnectionInfo)server.GetInfo(id);            
                if (jInfo != null)
                {
                    // FindStringExact compares display text, so an int number already listed is
                    // not added twice; numbers are stored as int items and names as strings.
                    if (NumberComboBox.FindStringExact(jInfo.Number.ToString()) < 0) NumberComboBox.Items.Add(jInfo.Number);
                    if (NameComboBox.FindStringExact(jInfo.Name) < 0) NameComboBox.Items.Add(jInfo.Name);
                }
            }
        }

        public void SetLayout()
        {
            m_RobotApp = m_Ext.Robot.RobotApplication as RobotApplication;                        
        }
              
        //    Sets data to Dialog (retrieves from Robot data server)        
        public void SetDialog()
        {
            if (m_RobotApp == null) return;
            
            // The connection shown and edited is the info GetInfo returns for -1; with no such
            // info the combos are still filled but nothing is selected.
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);

            // Lists are cleared first so that repeated calls do not pile up entries before
            // UpdateJointsNoName refills them.
            NumberComboBox.Items.Clear();
            NameComboBox.Items.Clear();

            this.UpdateJointsNoName();

            if (m_JointInfo != null)
            {
                NumberComboBox.SelectedItem = m_JointInfo.Number;
                NameComboBox.SelectedItem = m_JointInfo.Name;
            }
                   
        }
        //    Gets data from Dialog (store to Robot data server)
        public void SetData()
        { 
            if(m_JointInfo != null)
            {
                int id;
                // Text that is not a whole number leaves the number unchanged; e.g. typing 12 over
                // number 7 sets Number to 12, marks the type and adds 12 to the list if absent.
                if (Int32.TryParse(NumberComboBox.Text, out id) == true && m_JointInfo.Number != id)
                {
                    m_JointInfo.Number = id;
                    m_JointInfo.Type = IRJointConnectionType.I_JCT_CALC;
                    if(NumberComboBox.FindStringExact(id.ToString())<0)
                    {
                        NumberComboBox.Items.Add(id);
                        NumberComboBox.SelectedItem = id;
                    }
                }

                string name = NameComboBox.Text;
                // string.Equals is case-sensitive while FindStringExact is not, so renaming "Beam"
                // to "beam" updates the info without adding a new list entry.
                if (!name.Equals(m_JointInfo.Name))
                {
                    m_JointInfo.Name = name;
                    m_JointInfo.Type = IRJointConnectionType.I_JCT_CALC; ;
                    if (NameComboBox.FindStringExact(name)<0)
                    {
                        NameComboBox.Items.Add(name);
                        NameComboBox.SelectedItem = name;
                    }
                }

            }    
        }        
    }
}
