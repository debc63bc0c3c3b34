using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.ApplicationServices;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{    
    /// <summary>
    /// Control allowing for setting shape parameteres
    /// </summary>
    public class ControlShapeParameters : UserControl, Subject, Observer
    {
        /// <summary>
        /// observer engine
        /// </summary>
        List<Observer> ObserverList;

        /// <summary>
        /// current shape parameters of given shape
        /// </summary>
        ShapeParameters CurrentParameters;
        /// <summary>
        /// the extension
        /// </summary>
        Extension ThisExtension;
        /// <summary>
        /// the category type
        /// </summary>
        ECategoryType type;
        /// <summary>
        /// freeze settings
        /// </summary>
        bool freeze;
        /// <summary>
        /// flag will the controll be enebled/dislened
        /// </summary>
        bool hookSupport;
        /// <summary>
        /// designer components
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_4all;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_standard;
        private System.Windows.Forms.CheckBox checkBox_stirrup;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBox_left;
        private System.Windows.Forms.CheckBox checkBox_right;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_0;
        private System.Windows.Forms.CheckBox checkBox_90;
        private System.Windows.Forms.CheckBox checkBox_135;
        private System.Windows.Forms.CheckBox checkBox_180;
        /// <summary>
        /// Bastard constructor
        /// </summary>
        public ControlShapeParameters()
        {
            InitializeComponent();
            ObserverList = new List<Observer>();
            freeze = false;
            checkBox_0.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
            checkBox_135.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
            checkBox_180.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
            checkBox_90.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
            checkBox_left.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
            checkBox_right.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
            checkBox_standard.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
            checkBox_stirrup.CheckedChanged += new EventHandler(checkBoxCheckedChanged);
            hookSupport = true;
        }
        /// <summary>
        /// Checks whether the user does not set invalid shape parameters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void checkBoxCheckedChanged(object sender, EventArgs e)
        {
            if (!freeze && CurrentParameters != null)
            {
                //create temporary    
                ShapeParameters tempShapeParameter = new ShapeParameters();
                FillParameters(tempShapeParameter);
                if (ValidateParameters(tempShapeParameter))
                {
                    FillParameters(CurrentParameters);
                }
                else
                {
                    //rejected, fill control according to suggestion
                    FillControl(CurrentParameters, hookSupport);
                }
            }
        }
        /// <summary>
        /// validates the parameters set by the user
        /// angles: there must be at least one
        /// direction: there must be at least one
        /// type: there must be at least one
        /// </summary>
        /// <param name="newParams">the set up shape parameters</param>
        /// <returns>true when fits the requirements, false otherwise</returns>
        bool ValidateParameters(ShapeParameters newParams)
        {
            if (!newParams.stirrup && !newParams.standard)
                return false;
            if (hookSupport)
            {
                if (!newParams.angle0 && !newParams.angle135 && !newParams.angle180 && !newParams.angle90)
                    return false;
                if (!newParams.left && !newParams.right)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Standard initialization
        /// </summary>
        /// <param name="ext">The extension</param>
        /// <param name="type">the category type</param>
        public void Initialize(REXExtension ext, ECategoryType type)
        {
            ThisExtension = ext as Extension;
            this.type = type;
        }
        /// <summary>
        /// Registers the subscriber
        /// </summary>
        /// <param name="obs">Templist sunscriber - something derived from the Observer interface</param>
        public void registerInterest(Observer obs)
        {
            if (obs == null || ObserverList.Contains(obs))
                return;
            ObserverList.Add(obs);
        }
        /// <summary>
        /// Sends a message from another control
        /// </summary>
        /// <param name="message">the message</param>
        /// <param name="subject">the sender</param>
        public void sendMessage(object message, Subject subject)
        {
            ContentCompositeLevel ccl = message as ContentCompositeLevel;
            if (ccl != null && ccl.level == GeneralFunctions.levType && ccl.Tag != null)
            {
                //tnis is the single family (Rebarshape) set with shape parameters
                ShapeParameters sp = ccl.Tag as ShapeParameters;
                if (sp != null)
                {
                    //set the shape parameters to the control
                    REXFamilyType_RebarShape rfs_rs = ccl.family as REXFamilyType_RebarShape;
                    if (ThisExtension.RebarShapeDefinesHooks)
                    {
                        //seek for table name
                        hookSupport = rfs_rs.Parameters.DBName != "barlib7_sabs" && rfs_rs.Parameters.DBName != "barlib7_aci";
                    }
                    else
                    {
                        hookSupport = false;
                    }
                    CurrentParameters = sp;
                    FillControl(sp, hookSupport);
                }
                foreach (Observer o in ObserverList)
                    o.sendMessage(ccl, this);    //send it down the infinity
            }
            else
            {
                FillControl(null, false);
            }
               
        }
        /// <summary>
        /// Fills the control with parameter values
        /// </summary>
        /// <param name="sp">the parameters</param>
        /// <param name="hooksSupport"></param>
        private void FillControl(ShapeParameters sp, bool hooksSupport)
        {
            freeze = true;
            if (sp != null)
            {
                if (hooksSupport)
                {
                    EnableControls(true);
                    checkBox_0.Checked = sp.angle0;
                    checkBox_135.Checked = sp.angle135;
                    checkBox_180.Checked = sp.angle180;
                    checkBox_90.Checked = sp.angle90;
                    checkBox_left.Checked = sp.left;
                    checkBox_right.Checked = sp.right;
                }
                else
                {
                    checkBox_0.Checked = false;
                    checkBox_135.Checked = false;
                    checkBox_180.Checked = false;
                    checkBox_90.Checked = false;
                    checkBox_left.Checked = false;
                    checkBox_right.Checked = false;
                    button_4all.Enabled = true;
                    groupBox1.Enabled = true;
                    groupBox3.Enabled = false;
                    groupBox4.Enabled = false;
                }
                checkBox_standard.Checked = sp.standard;
                checkBox_stirrup.Checked = sp.stirrup;
            }
            else
            {
                EnableControls(false);
            }
            freeze = false;
        }

        private void FillParameters(ShapeParameters sp)
        {
            sp.angle0 = checkBox_0.Checked;
            sp.angle135 = checkBox_135.Checked;
            sp.angle180 = checkBox_180.Checked;
            sp.angle90 = checkBox_90.Checked;
            sp.left = checkBox_left.Checked;
            sp.right = checkBox_right.Checked;
            sp.standard = checkBox_standard.Checked;
            sp.stirrup = checkBox_stirrup.Checked;
        }

        /// <summary>
        /// enebles or disenebles all controls
        /// </summary>
        /// <param name="enable">true for enebling</param>
        public void EnableControls(bool enable)
        {
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                c.Enabled = enable;
            }
        }
        /// <summary>
        /// applies the shape parameters to all subjects.
        /// </summary>
        /// <param name="sender">control sending the message</param>
        /// <param name="e">event args</param>
        private void button_4all_Click(object sender, EventArgs e)
        {
            foreach (Observer o in ObserverList)
            {
                o.sendMessage(CurrentParameters, this);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout of the control
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlShapeParameters));
            this.button_4all = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_standard = new System.Windows.Forms.CheckBox();
            this.checkBox_stirrup = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox_left = new System.Windows.Forms.CheckBox();
            this.checkBox_right = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_90 = new System.Windows.Forms.CheckBox();
            this.checkBox_135 = new System.Windows.Forms.CheckBox();
            this.checkBox_180 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_4all
            // 
            resources.ApplyResources(this.button_4all, "button_4all");
            this.button_4all.Name = "button_4all";
            this.button_4all.UseVisualStyleBackColor = true;
            this.button_4all.Click += new System.EventHandler(this.button_4all_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_standard);
            this.groupBox1.Controls.Add(this.checkBox_stirrup);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBox_standard
            // 
            resources.ApplyResources(this.checkBox_standard, "checkBox_standard");
            this.checkBox_standard.Name = "checkBox_standard";
            this.checkBox_standard.UseVisualStyleBackColor = true;
            // 
            // checkBox_stirrup
            // 
            resources.ApplyResources(this.checkBox_stirrup, "checkBox_stirrup");
            this.checkBox_stirrup.Name = "checkBox_stirrup";
            this.checkBox_stirrup.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox_left);
            this.groupBox4.Controls.Add(this.checkBox_right);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // checkBox_left
            // 
            resources.ApplyResources(this.checkBox_left, "checkBox_left");
            this.checkBox_left.Name = "checkBox_left";
            this.checkBox_left.UseVisualStyleBackColor = true;
            // 
            // checkBox_right
            // 
            resources.ApplyResources(this.checkBox_right, "checkBox_right");
            this.checkBox_right.Name = "checkBox_right";
            this.checkBox_right.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_0);
            this.groupBox3.Controls.Add(this.checkBox_90);
            this.groupBox3.Controls.Add(this.checkBox_135);
            this.groupBox3.Controls.Add(this.checkBox_180);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // checkBox_0
            // 
            resources.ApplyResources(this.checkBox_0, "checkBox_0");
            this.checkBox_0.Name = "checkBox_0";
            this.checkBox_0.UseVisualStyleBackColor = true;
            // 
            // checkBox_90
            // 
            resources.ApplyResources(this.checkBox_90, "checkBox_90");
            this.checkBox_90.Name = "checkBox_90";
            this.checkBox_90.UseVisualStyleBackColor = true;
            // 
            // checkBox_135
            // 
            resources.ApplyResources(this.checkBox_135, "checkBox_135");
            this.checkBox_135.Name = "checkBox_135";
            this.checkBox_135.UseVisualStyleBackColor = true;
            // 
            // checkBox_180
            // 
            resources.ApplyResources(this.checkBox_180, "checkBox_180");
            this.checkBox_180.Name = "checkBox_180";
            this.checkBox_180.UseVisualStyleBackColor = true;
            // 
            // ControlShapeParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_4all);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Name = "ControlShapeParameters";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
