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
    /// Creates the control for selecting the content database
    /// </summary>
    public class ControlDataBaseSelection : UserControl, Subject
    {
        /// <summary>
        /// basic observer engine
        /// </summary>
        List<Observer> ObserverList;
        /// <summary>
        /// tree with content regions
        /// </summary>
        ContentCompositeLevel Regions;
        /// <summary>
        /// db manager pointer
        /// </summary>
        SingleDBManager dbManager;
        /// <summary>
        /// the category type
        /// </summary>
        ECategoryType type;
        /// <summary>
        /// the extension
        /// </summary>
        Extension ThisExtension;
        /// <summary>
        /// designer components
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox_region;
        private System.Windows.Forms.Label label_region;
        private System.Windows.Forms.ComboBox comboBox_db;
        private System.Windows.Forms.Label label_dataBase;
        /// <summary>
        /// Bastard constructor
        /// </summary>
        public ControlDataBaseSelection()
        {
            InitializeComponent();
            ObserverList = new List<Observer>();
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
            dbManager = ThisExtension.Manager.DBManager.GetDBManager(type);
            Regions = dbManager.Regions;
            comboBox_region.Items.Clear();
            foreach (ContentCompositeLevel ccl in Regions)
                comboBox_region.Items.Add(ccl.name);
            comboBox_region.SelectedIndex = 0;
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
        /// Reacts on region selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_region_SelectedIndexChanged(object sender, EventArgs e)
        {
            ContentCompositeLevel ccl = (ContentCompositeLevel)Regions.GetChildOfName(comboBox_region.Text);
            comboBox_db.Items.Clear();
            foreach (ContentCompositeLevel cccl in ccl)
                comboBox_db.Items.Add(cccl.name);
            comboBox_db.SelectedIndex = 0;
        }
        /// <summary>
        /// Reacts on DBselection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_db_SelectedIndexChanged(object sender, EventArgs e)
        {
            ContentCompositeLevel ccl = (ContentCompositeLevel)Regions.GetChildOfName(comboBox_region.Text);
            if (ccl != null)
            {
                ContentCompositeLevel cccl = (ContentCompositeLevel)ccl.GetChildOfName(comboBox_db.Text);
                if (cccl != null)
                {
                    ContentCompositeLevel dbCCL = dbManager.GetAllDatabase(cccl.Tag.ToString());
                    //this is the reaction to the tree build
                    foreach (Observer o in ObserverList)
                        o.sendMessage(dbCCL, this);
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDataBaseSelection));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_region = new System.Windows.Forms.ComboBox();
            this.label_region = new System.Windows.Forms.Label();
            this.comboBox_db = new System.Windows.Forms.ComboBox();
            this.label_dataBase = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.comboBox_region);
            this.groupBox1.Controls.Add(this.label_region);
            this.groupBox1.Controls.Add(this.comboBox_db);
            this.groupBox1.Controls.Add(this.label_dataBase);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboBox_region
            // 
            this.comboBox_region.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_region, "comboBox_region");
            this.comboBox_region.Name = "comboBox_region";
            this.comboBox_region.SelectedIndexChanged += new System.EventHandler(this.comboBox_region_SelectedIndexChanged);
            // 
            // label_region
            // 
            resources.ApplyResources(this.label_region, "label_region");
            this.label_region.Name = "label_region";
            // 
            // comboBox_db
            // 
            this.comboBox_db.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_db, "comboBox_db");
            this.comboBox_db.Name = "comboBox_db";
            this.comboBox_db.SelectedIndexChanged += new System.EventHandler(this.comboBox_db_SelectedIndexChanged);
            // 
            // label_dataBase
            // 
            resources.ApplyResources(this.label_dataBase, "label_dataBase");
            this.label_dataBase.Name = "label_dataBase";
            // 
            // ControlDataBaseSelection
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "ControlDataBaseSelection";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
