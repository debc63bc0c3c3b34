/*
 * Shows material content as a checkable tree with a property grid, wired through ObjectMediator
 * together with the database manager and no drawing control. Initialize must run after
 * construction to load both views for the Material category; GetSelectedFamilies and
 * GetSelectedFamily pass the tree's selection through unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;
using Excepetion = System.Exception;


namespace REX.DRevitContentGenerator.Resources.Dialogs {
	internal class Control_Material : REXExtensionControl, IElementControl {

		#region Designer Fields 

		private IContainer components;
		private GroupBox groupBox2;
		private ContentTreeView contentTreeView1;
		private ContentPropertyGrid rexPropertyGrid1;

		#endregion

		#region Constructor 

		public Control_Material(REXExtension Ext) : base(Ext) {
			InitializeComponent();
		}

		#endregion

		#region Public Methods 

		public void Initialize() {
			// The mediator is wired first, then each view is loaded for the same Category value.
			ObjectMediator.SetSubjectAndObservers(contentTreeView1, rexPropertyGrid1, null, null, contentTreeView1, ThisMainExtension.Manager.DBManager, rexPropertyGrid1);
			contentTreeView1.Initialize(base.ThisExtension, Category);

			rexPropertyGrid1.Initialize(base.ThisExtension, Category);
		}

		#endregion

		#region Properties 

		internal Extension ThisMainExtension {
			get { return (Extension)ThisExtension; }
		}

		/// <summary>
		/// Returns the tree's list as is, with no copies and no beam/column split, unlike the
		/// section pages.
		/// </summary>
		public List<ContentCompositeLevel> GetSelectedFamilies() {
            return contentTreeView1.GetSelectedFamilies();
		}

		public ECategoryType Category {
			get { return ECategoryType.Material; }
		}
		public ContentCompositeLevel GetSelectedFamily() {
			return contentTreeView1.GetSelectedFamily();
		}
		public void UpdateTreeView() {
			contentTreeView1.EnsureSelectedNodeVisible();
		}

		#endregion

		#region Designer 

		/// <summary>
		/// Designer components are disposed only on explicit disposal; the base class disposes the
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Control_Material));
			this.groupBox2 = new GroupBox();
			this.rexPropertyGrid1 = new ContentPropertyGrid();
			this.contentTreeView1 = new ContentTreeView();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// groupBox2
			this.groupBox2.Controls.Add(this.rexPropertyGrid1);
			this.groupBox2.Controls.Add(this.contentTreeView1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// rexPropertyGrid1
			resources.ApplyResources(this.rexPropertyGrid1, "rexPropertyGrid1");
			this.rexPropertyGrid1.Name = "rexPropertyGrid1";
			// contentTreeView1
			this.contentTreeView1.CheckBoxes = true;
			this.contentTreeView1.HideSelection = false;
			resources.ApplyResources(this.contentTreeView1, "contentTreeView1");
			this.contentTreeView1.Name = "contentTreeView1";
			this.contentTreeView1.Nodes.AddRange(new TreeNode[] {
				(TreeNode)resources.GetObject("contentTreeView1.Nodes")});
			// Control_Material
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Name = "Control_Material";
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
