/*
 * Edits parametric sections. The database manager's parametric-section manager fills the tree, and
 * the page registers with the tree as an observer, so each selection arrives in sendMessage and is
 * kept in CurrentCompositeLevel. The add and remove buttons act on that stored level, and the
 * start/end radio buttons switch the drawing's extra info for tapered sections. The beam and
 * column checkboxes follow the same keep-one-checked rule as the database-section page and decide
 * which element-type copies GetSelectedFamilies returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;
using Excepetion = System.Exception;

namespace REX.DRevitContentGenerator.Resources.Dialogs {
	internal class Control_ParamSection : REXExtensionControl, IElementControl, Observer {

		#region Private Fields

		/* Checkbox data */
		private bool column;
		private bool beam;

		/// <summary>
		/// Last tree level reported through sendMessage; it is null until the first selection, and
		/// again after a removal leaves nothing selected.
		/// </summary>
		private ContentCompositeLevel CurrentCompositeLevel = null;

		#endregion

		#region Designer Fields

		private IContainer components;
		private GroupBox groupBox2;
		private ContentTreeView treeView1;
		private ContentDrawingControl rexDrawingControl2D1;
		private Button button_remove;
		private Button button_add;
		private GroupBox groupBox1;
		private CheckBox check_column;
		private CheckBox check_beam;
		private ContentPropertyGrid contentPropertyGrid1;
		private GroupBox group_View;
		private RadioButton radio_end;
		private RadioButton radio_start;

		#endregion

		#region Constructor 

		public Control_ParamSection(REXExtension Ext) : base(Ext) {
			InitializeComponent();

			// Vykresleni
			radio_end.CheckedChanged += radio_CheckedChanged;
			radio_start.CheckedChanged += radio_CheckedChanged;
			// The handlers are attached first, so this raises radio_CheckedChanged, which sets
			// AdditionalDrawInfo to true and redraws before Initialize has run.
			radio_start.Checked = true;
			// Stays disabled until sendMessage reports a tapered section at the type level.
			this.group_View.Enabled = false;

			// Family decision
			column = true;
			beam = true;
			FillCheckBoxes();

			// Handle Checkboxes events
			check_column.CheckedChanged += check_CheckedChanged;
			check_beam.CheckedChanged += check_CheckedChanged;
		}

		#endregion

		#region Event Handlers 

		private void check_CheckedChanged(object sender, EventArgs e) {
			GetDataFromCheckBoxes();
		}

		private void radio_CheckedChanged(object sender, EventArgs e) {
			// AdditionalDrawInfo is true exactly when radio_start is checked; both radios sit in
			// group_View, so they exclude each other and either handler gives the same value.
			this.rexDrawingControl2D1.AdditionalDrawInfo = radio_start.Checked;
			this.rexDrawingControl2D1.RefreshDrawing();
		}

		#endregion

		#region for REX: Properties 

		internal Extension ThisMainExtension {
			get { return (Extension)ThisExtension; }
		}

		public void UpdateTreeView() {
			treeView1.EnsureSelectedNodeVisible();
		}

		public ContentCompositeLevel GetSelectedFamily() {
			return treeView1.GetSelectedFamily();
		}

		/// <summary>
		/// Unlike the database-section page, there is no dialog-mode branch and no renaming.
		/// Example: two selected families with only beam checked give two beam copies; with both
		/// boxes checked they give four levels, beam before column for each family.
		/// </summary>
		public List<ContentCompositeLevel> GetSelectedFamilies() {
			// Otztahni nody
			List<ContentCompositeLevel> families = treeView1.GetSelectedFamilies();
			List<ContentCompositeLevel> resultFamilies = new List<ContentCompositeLevel>();
			foreach (ContentCompositeLevel f in families) {
				// Oreximare rodiny na zaklade vyberu uzivatele
				REXFamilyType_ParamSection family = f.family as REXFamilyType_ParamSection;
				if (check_beam.Checked) {
					ContentCompositeLevel familyLevel = new ContentCompositeLevel();
					familyLevel.name = f.name;
					REXFamilyType_ParamSection family1 = new REXFamilyType_ParamSection(family);
					family1.ElementType = EElementType.Beam;
					familyLevel.family = family1;
					resultFamilies.Add(familyLevel);
				}
				if (check_column.Checked) {
					ContentCompositeLevel familyLevelColumn = new ContentCompositeLevel();
					familyLevelColumn.name = f.name;
					REXFamilyType_ParamSection family1 = new REXFamilyType_ParamSection(family);
					family1.ElementType = EElementType.Column;
					familyLevelColumn.family = family1;
					resultFamilies.Add(familyLevelColumn);
				}

			}

			return resultFamilies;
		}

		public ECategoryType Category {
			get { return ECategoryType.ParametricSection; }
		}

		#endregion

		#region Public Methods 

		public void Initialize() {
			ObjectMediator.SetSubjectAndObservers(treeView1, contentPropertyGrid1, rexDrawingControl2D1, null, treeView1, null, contentPropertyGrid1);
			contentPropertyGrid1.Initialize(base.ThisExtension, Category);
			rexDrawingControl2D1.Initialize(base.ThisExtension, Category);
			// The tree is filled here rather than through treeView1.Initialize, and the mediator
			// gets no database manager.
			this.ThisMainExtension.Manager.DBManager.GetParamSectionManager().FillTree(this.treeView1);
			// Registers this page so that sendMessage receives each selected level.
			treeView1.registerInterest(this);
		}

		#endregion

		#region Button Events

		private void button_add_Click(object sender, EventArgs e) {
			this.ThisMainExtension.Manager.DBManager.GetParamSectionManager().GenerateExampleSection(CurrentCompositeLevel);
		}

		private void button_remove_Click(object sender, EventArgs e) {
			this.ThisMainExtension.Manager.DBManager.GetParamSectionManager().RemoveSection(CurrentCompositeLevel);
			// Clears the stored level once the tree has no selection, so later clicks do not pass
			// the removed level.
			if (treeView1.SelectedNode == null) CurrentCompositeLevel = null;
		}

		#endregion

		#region Private Methods 

		private void EnableButtons(bool enable) {
			button_add.Enabled = enable;
			button_remove.Enabled = enable;
		}

		private void FillCheckBoxes() {
			check_beam.Checked = beam;
			check_column.Checked = column;
		}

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

		#region Observer members

		// Message je vybrana uroven stromu a subject je treeView (tj. ta co je menena)
		public void sendMessage(Object message, Subject subject) {
			ContentCompositeLevel composite = message as ContentCompositeLevel;
			
			if (composite != null) {
				CurrentCompositeLevel = composite;
				REXFamilyType_ParamSection prsRod = (composite.family as REXFamilyType_ParamSection);
				// Example: a tapered section selected at levType enables the view choice. The same
				// section at another level, a non-tapered section, or a level whose family is not
				// a parametric section disables it.
				if (prsRod != null && prsRod.Parameters.Tapered) this.group_View.Enabled = (composite.level == GeneralFunctions.levType);
				else this.group_View.Enabled = false;
			}
			else this.group_View.Enabled = false;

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Control_ParamSection));
			this.groupBox2 = new GroupBox();
			this.group_View = new GroupBox();
			this.radio_end = new RadioButton();
			this.radio_start = new RadioButton();
			this.contentPropertyGrid1 = new ContentPropertyGrid();
			this.groupBox1 = new GroupBox();
			this.check_column = new CheckBox();
			this.check_beam = new CheckBox();
			this.button_remove = new Button();
			this.button_add = new Button();
			this.treeView1 = new ContentTreeView();
			this.rexDrawingControl2D1 = new ContentDrawingControl();
			this.groupBox2.SuspendLayout();
			this.group_View.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// groupBox2
			this.groupBox2.Controls.Add(this.group_View);
			this.groupBox2.Controls.Add(this.contentPropertyGrid1);
			this.groupBox2.Controls.Add(this.groupBox1);
			this.groupBox2.Controls.Add(this.button_remove);
			this.groupBox2.Controls.Add(this.button_add);
			this.groupBox2.Controls.Add(this.treeView1);
			this.groupBox2.Controls.Add(this.rexDrawingControl2D1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// group_View
			this.group_View.Controls.Add(this.radio_end);
			this.group_View.Controls.Add(this.radio_start);
			resources.ApplyResources(this.group_View, "group_View");
			this.group_View.Name = "group_View";
			this.group_View.TabStop = false;
			// radio_end
			resources.ApplyResources(this.radio_end, "radio_end");
			this.radio_end.Name = "radio_end";
			this.radio_end.TabStop = true;
			this.radio_end.UseVisualStyleBackColor = true;
			// radio_start
			resources.ApplyResources(this.radio_start, "radio_start");
			this.radio_start.Name = "radio_start";
			this.radio_start.TabStop = true;
			this.radio_start.UseVisualStyleBackColor = true;
			// contentPropertyGrid1
			resources.ApplyResources(this.contentPropertyGrid1, "contentPropertyGrid1");
			this.contentPropertyGrid1.Name = "contentPropertyGrid1";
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
			// button_remove
			resources.ApplyResources(this.button_remove, "button_remove");
			this.button_remove.Name = "button_remove";
			this.button_remove.UseVisualStyleBackColor = true;
			this.button_remove.Click += button_remove_Click;
			// button_add
			resources.ApplyResources(this.button_add, "button_add");
			this.button_add.Name = "button_add";
			this.button_add.UseVisualStyleBackColor = true;
			this.button_add.Click += button_add_Click;
			// treeView1
			this.treeView1.CheckBoxes = true;
			this.treeView1.HideSelection = false;
			resources.ApplyResources(this.treeView1, "treeView1");
			this.treeView1.Name = "treeView1";
			this.treeView1.Nodes.AddRange(new TreeNode[] {
				(TreeNode)resources.GetObject("treeView1.Nodes"),
				(TreeNode)resources.GetObject("treeView1.Nodes1")});
			// rexDrawingControl2D1
			this.rexDrawingControl2D1.BackColor = Color.White;
			resources.ApplyResources(this.rexDrawingControl2D1, "rexDrawingControl2D1");
			this.rexDrawingControl2D1.Name = "rexDrawingControl2D1";
			// Control_ParamSection
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Name = "Control_ParamSection";
			this.groupBox2.ResumeLayout(false);
			this.group_View.ResumeLayout(false);
			this.group_View.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

	}
}
