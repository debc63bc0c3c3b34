/*
 * Hosts the database-section page of the content dialog: a tree of sections, a property grid, a
 * drawing and two checkboxes that choose beam and column output. Initialize wires the three views
 * and the database manager through ObjectMediator and loads them for the DatabaseSection category.
 * GetSelectedFamilies turns the tree's selection into output levels. It copies each family once
 * per checked element type, or once unchanged in the AllREXPump and IDBExport dialog modes. The
 * beam and column fields hold the last accepted checkbox state, and the change handler restores it
 * when the user tries to clear both boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;

namespace REX.DRevitContentGenerator.Resources.Dialogs {
	internal class Control_DBSection : REXExtensionControl, IElementControl {

		#region Private Fields 

		/* Checkbox data */
		private bool column;
		private bool beam;

		#endregion

		#region Designer Fields 

		private IContainer components;
		private Process process1;
		private GroupBox groupBox2;
		private CheckBox check_beam;
		private CheckBox check_column;
		private DataGridViewTextBoxColumn DBSize;
		private GroupBox groupBox1;
		private ContentTreeView contentTreeView1;
		private ContentDrawingControl contentDrawingControl1;
		private ContentPropertyGrid rexPropertyGrid1;
		private ComboBox comboNamingType;

		#endregion

		#region Constructor 

		public Control_DBSection(REXExtension Ext) : base(Ext) {
			InitializeComponent();

			// Family decision
			column = true;
			beam = true;
			// Runs before the handlers below are attached, so setting Checked here does not raise
			// check_CheckedChanged.
			FillCheckBoxes();

			// Handle Checkboxes events
			check_column.CheckedChanged += check_CheckedChanged;
			check_beam.CheckedChanged += check_CheckedChanged;

			// Index 0 leaves the copied type names as they are; index 1 makes GetSelectedFamilies
			// set each copy's TypeName to its NAME_REVIT description.
			comboNamingType.Items.Add("Standard");
			comboNamingType.Items.Add("name2");
			comboNamingType.SelectedIndex = 0;
		}

		#endregion

		#region Event Handlers 

		private void check_CheckedChanged(object sender, EventArgs e) {
			GetDataFromCheckBoxes();
		}

		#endregion

		#region Public Methods 

		public void Initialize() {
			ObjectMediator.SetSubjectAndObservers(contentTreeView1, rexPropertyGrid1, contentDrawingControl1, null, contentTreeView1, this.ThisMainExtension.Manager.DBManager, rexPropertyGrid1);
			contentTreeView1.Initialize(base.ThisExtension, Category);
			contentTreeView1.Sort();
			rexPropertyGrid1.Initialize(base.ThisExtension, Category);
			contentDrawingControl1.Initialize(base.ThisExtension, Category);

			// GetSelectedFamilies ignores the beam/column choice in these two modes, so the
			// checkbox group is hidden and the tree is moved to the property grid's top and given
			// its height to fill the gap.
			if (ThisMainExtension.Manager.DialogSettings.DialogMode == ContentGenerator.Dialog.EContentDialogMode.AllREXPump
				|| ThisMainExtension.Manager.DialogSettings.DialogMode == ContentGenerator.Dialog.EContentDialogMode.IDBExport) {
                groupBox1.Visible = false;
				contentTreeView1.Location = new System.Drawing.Point(contentTreeView1.Location.X, rexPropertyGrid1.Location.Y);
				contentTreeView1.Height = rexPropertyGrid1.Height;
			}
		}

		#endregion

		#region Private Methods 

		private void FillCheckBoxes() {
			check_beam.Checked = beam;
			check_column.Checked = column;
		}

		/// <summary>
		/// Keeps at least one box checked. Example: both are checked and the user clears beam, so
		/// the fields become beam=false, column=true. The user then clears column, leaving neither
		/// checked, so FillCheckBoxes sets column back to true; that raises this handler again,
		/// which stores the same values.
		/// </summary>
		private void GetDataFromCheckBoxes() {
			if (check_column.Checked || check_beam.Checked) {
				beam = check_beam.Checked;
				column = check_column.Checked;
			}
			else {
				FillCheckBoxes();
			}
		}
		#endregion

		#region Propreties 

		internal Extension ThisMainExtension {
			get { return (Extension)ThisExtension; }
		}

		public void UpdateTreeView() {
			contentTreeView1.EnsureSelectedNodeVisible();
		}

		public List<ContentCompositeLevel> GetSelectedFamilies() {
			// Otztahni nody
			List<ContentCompositeLevel> families = contentTreeView1.GetSelectedFamilies();
			List<ContentCompositeLevel> resultFamilies = new List<ContentCompositeLevel>();
			// Example: three selected families with both boxes checked give six levels, a beam
			// copy then a column copy for each family; in the two export modes the same selection
			// gives three.
			foreach (ContentCompositeLevel f in families) {
				// Oreximare rodiny na zaklade vyberu uzivatele
				REXFamilyType_DBSection family = f.family as REXFamilyType_DBSection;

				if (ThisMainExtension.Manager.DialogSettings.DialogMode == ContentGenerator.Dialog.EContentDialogMode.AllREXPump
					|| ThisMainExtension.Manager.DialogSettings.DialogMode == ContentGenerator.Dialog.EContentDialogMode.IDBExport) {
					ContentCompositeLevel cl = new ContentCompositeLevel();
					cl.name = f.name;
					REXFamilyType_DBSection family1 = new REXFamilyType_DBSection(family);
					cl.family = family1;
					resultFamilies.Add(cl);
				}
				else {

					REXFamilyType_DBSection family1 = null;
					// Nove vygenerovane rodiny podle toho, co zakaznik chce
					if (check_beam.Checked) {
						ContentCompositeLevel familyLevel = new ContentCompositeLevel();
						familyLevel.name = f.name;
						family1 = new REXFamilyType_DBSection(family);
						family1.ElementType = EElementType.Beam;
						if (family1 != null) {
							switch (comboNamingType.SelectedIndex) {
								case 0:

									break;
								case 1:
									family1.TypeName = family1.Parameters.Description.NAME_REVIT;
									break;
							}
						}
						familyLevel.family = family1;
						resultFamilies.Add(familyLevel);
					}
					if (check_column.Checked) {
						ContentCompositeLevel familyLevelColumn = new ContentCompositeLevel();
						familyLevelColumn.name = f.name;
						family1 = new REXFamilyType_DBSection(family);
						family1.ElementType = EElementType.Column;
						if (family1 != null) {
							switch (comboNamingType.SelectedIndex) {
								case 0:
									break;
								case 1:
									family1.TypeName = family1.Parameters.Description.NAME_REVIT;
									break;
							}
						}
						familyLevelColumn.family = family1;
						resultFamilies.Add(familyLevelColumn);
					}
				}
			}

			return resultFamilies;
		}

		public ECategoryType Category {
			get { return ECategoryType.DatabaseSection; }
		}
		public ContentCompositeLevel GetSelectedFamily() {
			return contentTreeView1.GetSelectedFamily();
		}

		#endregion

		#region Designer 

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Control_DBSection));
			this.process1 = new Process();
			this.groupBox2 = new GroupBox();
			this.comboNamingType = new ComboBox();
			this.groupBox1 = new GroupBox();
			this.check_column = new CheckBox();
			this.check_beam = new CheckBox();
			this.rexPropertyGrid1 = new ContentPropertyGrid();
			this.contentDrawingControl1 = new ContentDrawingControl();
			this.contentTreeView1 = new ContentTreeView();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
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
			this.groupBox2.Controls.Add(this.comboNamingType);
			this.groupBox2.Controls.Add(this.rexPropertyGrid1);
			this.groupBox2.Controls.Add(this.contentDrawingControl1);
			this.groupBox2.Controls.Add(this.contentTreeView1);
			this.groupBox2.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// comboNamingType
			this.comboNamingType.FormattingEnabled = true;
			resources.ApplyResources(this.comboNamingType, "comboNamingType");
			this.comboNamingType.Name = "comboNamingType";
			// groupBox1
			this.groupBox1.Controls.Add(this.check_column);
			this.groupBox1.Controls.Add(this.check_beam);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// check_column
			resources.ApplyResources(this.check_column, "check_column");
			this.check_column.Name = "check_column";
			this.check_column.UseVisualStyleBackColor = true;
			// check_beam
			resources.ApplyResources(this.check_beam, "check_beam");
			this.check_beam.Name = "check_beam";
			this.check_beam.UseVisualStyleBackColor = true;
			// rexPropertyGrid1
			resources.ApplyResources(this.rexPropertyGrid1, "rexPropertyGrid1");
			this.rexPropertyGrid1.Name = "rexPropertyGrid1";
			// contentDrawingControl1
			this.contentDrawingControl1.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.contentDrawingControl1, "contentDrawingControl1");
			this.contentDrawingControl1.Name = "contentDrawingControl1";
			// contentTreeView1
			this.contentTreeView1.CheckBoxes = true;
			this.contentTreeView1.HideSelection = false;
			resources.ApplyResources(this.contentTreeView1, "contentTreeView1");
			this.contentTreeView1.Name = "contentTreeView1";
			this.contentTreeView1.Nodes.AddRange(new TreeNode[] {
				(TreeNode)resources.GetObject("contentTreeView1.Nodes"),
				(TreeNode)resources.GetObject("contentTreeView1.Nodes1")});
			// Control_DBSection
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Name = "Control_DBSection";
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
