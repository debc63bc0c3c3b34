/*
 * Lists rebar content in a checkable tree with a property grid, wired through ObjectMediator
 * together with the database manager. GetSelectedFamilies wraps each selected level in a new level
 * whose name is prefixed with its parent's name, while the family object itself is shared rather
 * than copied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;
using System.Diagnostics;
using Excepetion = System.Exception;

namespace REX.DRevitContentGenerator.Resources.Dialogs {
	internal class Control_Rebars : REXExtensionControl, IElementControl {

		#region Designer Fields 

		private IContainer components;
		private Process process1;
		private GroupBox groupBox2;
		private ContentTreeView treeView1;
		private ContentPropertyGrid rexPropertyGrid1;

		#endregion

		#region Constructor 

		public Control_Rebars(REXExtension Ext) : base(Ext) {
			InitializeComponent();
		}

		#endregion

		#region Public Methods 

		public void Initialize() {
			ObjectMediator.SetSubjectAndObservers(treeView1, rexPropertyGrid1, null, null, treeView1, ThisMainExtension.Manager.DBManager, rexPropertyGrid1);
			treeView1.Initialize(base.ThisExtension, Category);
			rexPropertyGrid1.Initialize(base.ThisExtension, Category);
		}

		#endregion

		#region Properties 

		internal Extension ThisMainExtension {
			get { return (Extension)ThisExtension; }
		}

		public List<ContentCompositeLevel> GetSelectedFamilies() {
			// Otztahni nody
			List<ContentCompositeLevel> families = treeView1.GetSelectedFamilies();
			List<ContentCompositeLevel> resultFamilies = new List<ContentCompositeLevel>();
			foreach (ContentCompositeLevel f in families) {
				ContentCompositeLevel familyLevel = new ContentCompositeLevel();
				// Example: a level named B under parent A comes out named "A B". Every selected
				// level needs a non-null parent, or this line throws NullReferenceException.
				familyLevel.name = f.parent.name + " " + f.name;
				// This is the same reference as the tree's level, so edits to the returned family
				// also change the tree's family.
				familyLevel.family = f.family;
				resultFamilies.Add(familyLevel);
			}
			return resultFamilies;
		}

		public ECategoryType Category {
			get { return ECategoryType.Rebar; }
		}
		public ContentCompositeLevel GetSelectedFamily() {
			return treeView1.GetSelectedFamily();
		}

		public void UpdateTreeView() {
			treeView1.EnsureSelectedNodeVisible();
		}

		#endregion

		#region Designer 

		/// <summary>
		/// Designer components are released only on explicit disposal; the child controls are
		/// disposed through the base class.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Control_Rebars));
			this.process1 = new Process();
			this.groupBox2 = new GroupBox();
			this.rexPropertyGrid1 = new ContentPropertyGrid();
			this.treeView1 = new ContentTreeView();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// process1
			this.process1.StartInfo.Domain = "";
			this.process1.StartInfo.LoadUserProfile = false;
			this.process1.StartInfo.Password = null;
			this.process1.StartInfo.StandardErrorEncoding = null;
			this.process1.StartInfo.StandardOutputEncoding = null;
			this.process1.StartInfo.UserName = "";
			this.process1.SynchronizingObject = this;
			// groupBox2
			this.groupBox2.Controls.Add(this.rexPropertyGrid1);
			this.groupBox2.Controls.Add(this.treeView1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// rexPropertyGrid1
			resources.ApplyResources(this.rexPropertyGrid1, "rexPropertyGrid1");
			this.rexPropertyGrid1.Name = "rexPropertyGrid1";
			// treeView1
			this.treeView1.CheckBoxes = true;
			this.treeView1.HideSelection = false;
			resources.ApplyResources(this.treeView1, "treeView1");
			this.treeView1.Name = "treeView1";
			this.treeView1.Nodes.AddRange(new TreeNode[] {
				(TreeNode)resources.GetObject("treeView1.Nodes")});
			// Control_Rebars
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Name = "Control_Rebars";
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
