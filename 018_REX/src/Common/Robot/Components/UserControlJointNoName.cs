/*
 * A Windows Forms control that lets the user choose or type the number and name of a Robot joint
 * connection. SetLayout must run first, because it captures the Robot application that every other
 * method checks before doing anything. SetDialog then fetches one connection info object, rebuilds
 * both combo boxes from all connections in the project and selects that object's number and name.
 * SetData writes any edited number or name back into the same object and sets its type to
 * I_JCT_UNKNOWN, which is what WasChanged reports.
 */
using RobotOM;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Robot.Components
{
    public class UserControlJointNoName : REXExtensionControl
    {
        private REXExtension m_Ext;
        /// <summary>
        /// Null until SetLayout runs; UpdateJointsNoName and SetDialog return early while it is
        /// null.
        /// </summary>
        RobotApplication m_RobotApp;
        /// <summary>
        /// Set by SetDialog and changed in place by SetData, so callers of JointInfo see the edited
        /// values.
        /// </summary>
        RJointConnectionInfo m_JointInfo;



        public UserControlJointNoName(REXExtension Ext):base(Ext)
        {
            InitializeComponent();

            m_Ext = Ext;
        }

        #region Export methods

        public RJointConnectionInfo JointInfo
        {
            get
            {
                return m_JointInfo;
            }
        }

        /// <summary>
        /// True when the stored info has type I_JCT_UNKNOWN, which SetData sets on any change; it
        /// is also true if GetInfo returned the object with that type. False while nothing is
        /// loaded.
        /// </summary>
        public bool WasChanged
        {
            get
            { 
                if (m_JointInfo != null)
                    return (IRJointConnectionType.I_JCT_UNKNOWN == m_JointInfo.Type);
                else
                    return false;
            }
        }

        /// <summary>
        /// Adds to the existing lists without clearing them, so SetDialog clears first; a number or
        /// name already present as exact text is not added again.
        /// </summary>
        public void UpdateJointsNoName()
        {
            if (m_RobotApp == null) return;
         
            RJointConnectionServer jServ = m_RobotApp.Project.Connections;

            IRobotNumbersArray nmbArr = jServ.GetAllNumbers();
            RJointConnectionInfo o;

            // Robot number arrays are read from index 1 to Count inclusive.
            for(int i = 1; i <= nmbArr.Count; i++)
            {
                int nmb = nmbArr.Get(i);
                o = jServ.GetInfo(nmb);
            
                if (o != null)
                {
                    // Numbers are stored as ints but matched by their text, so 3 is found by the
                    // string "3".
                    if(NumberComboBox.FindStringExact(o.Number.ToString()) < 0)
                        NumberComboBox.Items.Add(o.Number);

                    if(NameComboBox.FindStringExact(o.Name) < 0)
                        NameComboBox.Items.Add(o.Name);
                }
            }
        }

       
        public void SetLayout()
        {
            m_RobotApp  = m_Ext.Robot.RobotApplication as RobotApplication;
        }

        public void SetDialog() 
        {
            if (m_RobotApp == null) return;

            // The object fetched with -1 is the one SetData later edits and JointInfo exposes.
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            
            // Clearing first keeps the lists to connections of the current project only.
            NumberComboBox.Items.Clear();
            NameComboBox.Items.Clear();
            
            UpdateJointsNoName();
            

            if (m_JointInfo != null)
            {
                NumberComboBox.SelectedItem = m_JointInfo.Number;
                NameComboBox.SelectedItem = m_JointInfo.Name;
            }
        }

        public void SetData() 
        {
            if (m_JointInfo != null)
            {
                int number;

                // Text that is not an integer, such as "12a", leaves Number unchanged.
                if (int.TryParse(NumberComboBox.Text, out number))
                {
                    if (m_JointInfo.Number != number)
                    {
                        m_JointInfo.Number = number;

                        m_JointInfo.Type = IRJointConnectionType.I_JCT_UNKNOWN;
                       

                        // For example, if info has number 3 and the user types 7, Number becomes
                        // 7, the type becomes unknown, and 7 is added to the list and selected so
                        // it appears in later drop-downs.
                        if (NumberComboBox.FindStringExact(number.ToString()) < 0)
                        {
                            NumberComboBox.Items.Add(number);
                            NumberComboBox.SelectedItem = number;
                        }
                    }
                }


                string name = NameComboBox.Text;

                // string.Equals is ordinal and case-sensitive, so changing only the case of the
                // name also counts as a change.
                if (!name.Equals(m_JointInfo.Name))
                {
                    m_JointInfo.Name = name;

                    m_JointInfo.Type = IRJointConnectionType.I_JCT_UNKNOWN;

                    if (NameComboBox.FindStringExact(name) < 0)
                    {
                        NameComboBox.Items.Add(name);
                        NameComboBox.SelectedItem = name;
                    }

                }
                

            }

        }
       
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlJointNoName));
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameComboBox = new System.Windows.Forms.ComboBox();
            this.NumberComboBox = new System.Windows.Forms.ComboBox();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            // 
            // NameComboBox
            // 
            this.NameComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.NameComboBox, "NameComboBox");
            this.NameComboBox.Name = "NameComboBox";
            // 
            // NumberComboBox
            // 
            this.NumberComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.NumberComboBox, "NumberComboBox");
            this.NumberComboBox.Name = "NumberComboBox";
            // 
            // NumberLabel
            // 
            resources.ApplyResources(this.NumberLabel, "NumberLabel");
            this.NumberLabel.Name = "NumberLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // UserControlRobotJointNoName
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameComboBox);
            this.Controls.Add(this.NumberComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NumberLabel);
            this.Name = "UserControlRobotJointNoName";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.ComboBox NameComboBox;
        private System.Windows.Forms.ComboBox NumberComboBox;
        private System.Windows.Forms.Label NumberLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        

        #endregion
    }
}
