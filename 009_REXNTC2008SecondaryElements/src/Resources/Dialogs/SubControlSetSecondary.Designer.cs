namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
	partial class SubControlSetSecondary
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlSetSecondary));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.rexEditBox1 = new REX.Controls.Forms.REXEditBox();
			this.groupBoxSecElements = new System.Windows.Forms.GroupBox();
			this.dataGridViewSecElements = new System.Windows.Forms.DataGridView();
			this.ColBarNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColElementType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColSection = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColGamma = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStripSecElements = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.conversionToEXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonClear = new System.Windows.Forms.Button();
			this.buttonRemoveSelected = new System.Windows.Forms.Button();
			this.groupBoxSecElements.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSecElements)).BeginInit();
			this.contextMenuStripSecElements.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonAdd
			// 
			this.buttonAdd.AccessibleDescription = null;
			this.buttonAdd.AccessibleName = null;
			resources.ApplyResources(this.buttonAdd, "buttonAdd");
			this.buttonAdd.BackgroundImage = null;
			this.buttonAdd.Font = null;
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// rexEditBox1
			// 
			this.rexEditBox1.AccessibleDescription = null;
			this.rexEditBox1.AccessibleName = null;
			resources.ApplyResources(this.rexEditBox1, "rexEditBox1");
			this.rexEditBox1.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBox1.BackgroundImage = null;
			this.rexEditBox1.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBox1.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBox1.Complex = false;
			this.rexEditBox1.ComplexSpaceSeparator = false;
			this.rexEditBox1.ComplexUnitOnEnd = false;
			this.rexEditBox1.CorrectValue = "";
			this.rexEditBox1.DataType = REX.Controls.Common.EControlType.Integer;
			this.rexEditBox1.Epsilon = 0;
			this.rexEditBox1.Font = null;
			this.rexEditBox1.InvalidCharacters = "";
			this.rexEditBox1.MaxTokens = 0;
			this.rexEditBox1.MinTokens = 0;
			this.rexEditBox1.Name = "rexEditBox1";
			this.rexEditBox1.OnDisableAction = REX.Controls.Common.EOnDisable.None;
			this.rexEditBox1.OriginalTextOnEnter = false;
			this.rexEditBox1.RangeMax = 0;
			this.rexEditBox1.RangeMin = 0;
			this.rexEditBox1.RememberCorrect = false;
			this.rexEditBox1.RoundingFractional = REX.Controls.Common.EFractialRound.None;
			this.rexEditBox1.RoundingIncrement = 0.00000001;
			this.rexEditBox1.Separator = ".";
			// 
			// groupBoxSecElements
			// 
			this.groupBoxSecElements.AccessibleDescription = null;
			this.groupBoxSecElements.AccessibleName = null;
			resources.ApplyResources(this.groupBoxSecElements, "groupBoxSecElements");
			this.groupBoxSecElements.BackgroundImage = null;
			this.groupBoxSecElements.Controls.Add(this.dataGridViewSecElements);
			this.groupBoxSecElements.Font = null;
			this.groupBoxSecElements.Name = "groupBoxSecElements";
			this.groupBoxSecElements.TabStop = false;
			// 
			// dataGridViewSecElements
			// 
			this.dataGridViewSecElements.AccessibleDescription = null;
			this.dataGridViewSecElements.AccessibleName = null;
			this.dataGridViewSecElements.AllowUserToAddRows = false;
			this.dataGridViewSecElements.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dataGridViewSecElements, "dataGridViewSecElements");
			this.dataGridViewSecElements.BackgroundImage = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewSecElements.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewSecElements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewSecElements.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColBarNumber,
            this.ColElementType,
            this.ColSection,
            this.ColGamma,
            this.ColMaterial});
			this.dataGridViewSecElements.ContextMenuStrip = this.contextMenuStripSecElements;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewSecElements.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewSecElements.Font = null;
			this.dataGridViewSecElements.Name = "dataGridViewSecElements";
			this.dataGridViewSecElements.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			// 
			// ColBarNumber
			// 
			resources.ApplyResources(this.ColBarNumber, "ColBarNumber");
			this.ColBarNumber.Name = "ColBarNumber";
			this.ColBarNumber.ReadOnly = true;
			this.ColBarNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// ColElementType
			// 
			resources.ApplyResources(this.ColElementType, "ColElementType");
			this.ColElementType.Name = "ColElementType";
			this.ColElementType.ReadOnly = true;
			this.ColElementType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// ColSection
			// 
			resources.ApplyResources(this.ColSection, "ColSection");
			this.ColSection.Name = "ColSection";
			this.ColSection.ReadOnly = true;
			this.ColSection.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// ColGamma
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ColGamma.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.ColGamma, "ColGamma");
			this.ColGamma.Name = "ColGamma";
			this.ColGamma.ReadOnly = true;
			this.ColGamma.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// ColMaterial
			// 
			resources.ApplyResources(this.ColMaterial, "ColMaterial");
			this.ColMaterial.Name = "ColMaterial";
			this.ColMaterial.ReadOnly = true;
			this.ColMaterial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// contextMenuStripSecElements
			// 
			this.contextMenuStripSecElements.AccessibleDescription = null;
			this.contextMenuStripSecElements.AccessibleName = null;
			resources.ApplyResources(this.contextMenuStripSecElements, "contextMenuStripSecElements");
			this.contextMenuStripSecElements.BackgroundImage = null;
			this.contextMenuStripSecElements.Font = null;
			this.contextMenuStripSecElements.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.conversionToEXCELToolStripMenuItem});
			this.contextMenuStripSecElements.Name = "contextMenuStripSecElements";
			// 
			// conversionToEXCELToolStripMenuItem
			// 
			this.conversionToEXCELToolStripMenuItem.AccessibleDescription = null;
			this.conversionToEXCELToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.conversionToEXCELToolStripMenuItem, "conversionToEXCELToolStripMenuItem");
			this.conversionToEXCELToolStripMenuItem.BackgroundImage = null;
			this.conversionToEXCELToolStripMenuItem.Name = "conversionToEXCELToolStripMenuItem";
			this.conversionToEXCELToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.conversionToEXCELToolStripMenuItem.Click += new System.EventHandler(this.conversionToEXCELToolStripMenuItem_Click_1);
			// 
			// buttonClear
			// 
			this.buttonClear.AccessibleDescription = null;
			this.buttonClear.AccessibleName = null;
			resources.ApplyResources(this.buttonClear, "buttonClear");
			this.buttonClear.BackgroundImage = null;
			this.buttonClear.Font = null;
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// buttonRemoveSelected
			// 
			this.buttonRemoveSelected.AccessibleDescription = null;
			this.buttonRemoveSelected.AccessibleName = null;
			resources.ApplyResources(this.buttonRemoveSelected, "buttonRemoveSelected");
			this.buttonRemoveSelected.BackgroundImage = null;
			this.buttonRemoveSelected.Font = null;
			this.buttonRemoveSelected.Name = "buttonRemoveSelected";
			this.buttonRemoveSelected.UseVisualStyleBackColor = true;
			this.buttonRemoveSelected.Click += new System.EventHandler(this.buttonRemoveSelected_Click);
			// 
			// SubControlSetSecondary
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.buttonRemoveSelected);
			this.Controls.Add(this.groupBoxSecElements);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.rexEditBox1);
			this.Controls.Add(this.buttonAdd);
			this.Font = null;
			this.Name = "SubControlSetSecondary";
			this.groupBoxSecElements.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSecElements)).EndInit();
			this.contextMenuStripSecElements.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Button buttonAdd;
		private REX.Controls.Forms.REXEditBox rexEditBox1;
		private System.Windows.Forms.GroupBox groupBoxSecElements;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.DataGridView dataGridViewSecElements;
		private System.Windows.Forms.Button buttonRemoveSelected;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripSecElements;
		private System.Windows.Forms.ToolStripMenuItem conversionToEXCELToolStripMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColBarNumber;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColElementType;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColSection;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColGamma;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColMaterial;

		#endregion

	}
}
