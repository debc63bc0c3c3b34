namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    partial class SubControlMRFColumns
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlMRFColumns));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonZ = new System.Windows.Forms.RadioButton();
			this.radioButtonY = new System.Windows.Forms.RadioButton();
			this.radioButtonYZ = new System.Windows.Forms.RadioButton();
			this.rexEditBoxSelection = new REX.Controls.Forms.REXEditBox();
			this.label5 = new System.Windows.Forms.Label();
			this.rexEditBoxElementBetaZ = new REX.Controls.Forms.REXEditBox();
			this.label4 = new System.Windows.Forms.Label();
			this.rexEditBoxElementBetaY = new REX.Controls.Forms.REXEditBox();
			this.groupBoxDirZ = new System.Windows.Forms.GroupBox();
			this.radioButtonZtype2 = new System.Windows.Forms.RadioButton();
			this.radioButtonZtype1 = new System.Windows.Forms.RadioButton();
			this.groupBoxDirY = new System.Windows.Forms.GroupBox();
			this.radioButtonYtype2 = new System.Windows.Forms.RadioButton();
			this.radioButtonYtype1 = new System.Windows.Forms.RadioButton();
			this.buttonApplyBuckling = new System.Windows.Forms.Button();
			this.dataGridViewElementBuckling = new System.Windows.Forms.DataGridView();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxDirZ.SuspendLayout();
			this.groupBoxDirY.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewElementBuckling)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.groupBox1);
			this.groupBox2.Controls.Add(this.rexEditBoxSelection);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.rexEditBoxElementBetaZ);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.rexEditBoxElementBetaY);
			this.groupBox2.Controls.Add(this.groupBoxDirZ);
			this.groupBox2.Controls.Add(this.groupBoxDirY);
			this.groupBox2.Controls.Add(this.buttonApplyBuckling);
			this.groupBox2.Controls.Add(this.dataGridViewElementBuckling);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.radioButtonZ);
			this.groupBox1.Controls.Add(this.radioButtonY);
			this.groupBox1.Controls.Add(this.radioButtonYZ);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radioButtonZ
			// 
			resources.ApplyResources(this.radioButtonZ, "radioButtonZ");
			this.radioButtonZ.BackgroundImage = null;
			this.radioButtonZ.Font = null;
			this.radioButtonZ.Name = "radioButtonZ";
			this.radioButtonZ.UseVisualStyleBackColor = true;
			// 
			// radioButtonY
			// 
			resources.ApplyResources(this.radioButtonY, "radioButtonY");
			this.radioButtonY.BackgroundImage = null;
			this.radioButtonY.Font = null;
			this.radioButtonY.Name = "radioButtonY";
			this.radioButtonY.UseVisualStyleBackColor = true;
			// 
			// radioButtonYZ
			// 
			resources.ApplyResources(this.radioButtonYZ, "radioButtonYZ");
			this.radioButtonYZ.BackgroundImage = null;
			this.radioButtonYZ.Checked = true;
			this.radioButtonYZ.Font = null;
			this.radioButtonYZ.Name = "radioButtonYZ";
			this.radioButtonYZ.TabStop = true;
			this.radioButtonYZ.UseVisualStyleBackColor = true;
			// 
			// rexEditBoxSelection
			// 
			resources.ApplyResources(this.rexEditBoxSelection, "rexEditBoxSelection");
			this.rexEditBoxSelection.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxSelection.BackgroundImage = null;
			this.rexEditBoxSelection.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxSelection.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxSelection.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxSelection.Complex = false;
			this.rexEditBoxSelection.ComplexSpaceSeparator = false;
			this.rexEditBoxSelection.ComplexUnitOnEnd = false;
			this.rexEditBoxSelection.CorrectValue = "";
			this.rexEditBoxSelection.DataType = REX.Controls.Common.EControlType.Int;
			this.rexEditBoxSelection.Epsilon = 0D;
			this.rexEditBoxSelection.Font = null;
			this.rexEditBoxSelection.InvalidCharacters = "";
			this.rexEditBoxSelection.MaxTokens = 0;
			this.rexEditBoxSelection.MinTokens = 0;
			this.rexEditBoxSelection.Name = "rexEditBoxSelection";
			this.rexEditBoxSelection.OnDisableAction = REX.Controls.Common.EOnDisable.Delete;
			this.rexEditBoxSelection.OriginalTextOnEnter = false;
			this.rexEditBoxSelection.RangeMax = 0D;
			this.rexEditBoxSelection.RangeMin = 0D;
			this.rexEditBoxSelection.RememberCorrect = false;
			this.rexEditBoxSelection.RoundingFractional = REX.Controls.Common.EFractialRound.Regular;
			this.rexEditBoxSelection.RoundingIncrement = 1E-08D;
			this.rexEditBoxSelection.Separator = ".";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// rexEditBoxElementBetaZ
			// 
			resources.ApplyResources(this.rexEditBoxElementBetaZ, "rexEditBoxElementBetaZ");
			this.rexEditBoxElementBetaZ.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxElementBetaZ.BackgroundImage = null;
			this.rexEditBoxElementBetaZ.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxElementBetaZ.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxElementBetaZ.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxElementBetaZ.Complex = false;
			this.rexEditBoxElementBetaZ.ComplexSpaceSeparator = false;
			this.rexEditBoxElementBetaZ.ComplexUnitOnEnd = false;
			this.rexEditBoxElementBetaZ.CorrectValue = "";
			this.rexEditBoxElementBetaZ.DataType = REX.Controls.Common.EControlType.Int;
			this.rexEditBoxElementBetaZ.Epsilon = 0D;
			this.rexEditBoxElementBetaZ.Font = null;
			this.rexEditBoxElementBetaZ.InvalidCharacters = "";
			this.rexEditBoxElementBetaZ.MaxTokens = 0;
			this.rexEditBoxElementBetaZ.MinTokens = 0;
			this.rexEditBoxElementBetaZ.Name = "rexEditBoxElementBetaZ";
			this.rexEditBoxElementBetaZ.OnDisableAction = REX.Controls.Common.EOnDisable.Delete;
			this.rexEditBoxElementBetaZ.OriginalTextOnEnter = false;
			this.rexEditBoxElementBetaZ.RangeMax = 0D;
			this.rexEditBoxElementBetaZ.RangeMin = 0D;
			this.rexEditBoxElementBetaZ.RememberCorrect = false;
			this.rexEditBoxElementBetaZ.RoundingFractional = REX.Controls.Common.EFractialRound.Regular;
			this.rexEditBoxElementBetaZ.RoundingIncrement = 1E-08D;
			this.rexEditBoxElementBetaZ.Separator = ".";
			this.rexEditBoxElementBetaZ.TextChanged += new System.EventHandler(this.rexEditBoxElementBetaZ_TextChanged);
			this.rexEditBoxElementBetaZ.Leave += new System.EventHandler(this.rexEditBoxElementBetaZ_Leave);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// rexEditBoxElementBetaY
			// 
			resources.ApplyResources(this.rexEditBoxElementBetaY, "rexEditBoxElementBetaY");
			this.rexEditBoxElementBetaY.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxElementBetaY.BackgroundImage = null;
			this.rexEditBoxElementBetaY.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxElementBetaY.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxElementBetaY.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxElementBetaY.Complex = false;
			this.rexEditBoxElementBetaY.ComplexSpaceSeparator = false;
			this.rexEditBoxElementBetaY.ComplexUnitOnEnd = false;
			this.rexEditBoxElementBetaY.CorrectValue = "";
			this.rexEditBoxElementBetaY.DataType = REX.Controls.Common.EControlType.Int;
			this.rexEditBoxElementBetaY.Epsilon = 0D;
			this.rexEditBoxElementBetaY.Font = null;
			this.rexEditBoxElementBetaY.InvalidCharacters = "";
			this.rexEditBoxElementBetaY.MaxTokens = 0;
			this.rexEditBoxElementBetaY.MinTokens = 0;
			this.rexEditBoxElementBetaY.Name = "rexEditBoxElementBetaY";
			this.rexEditBoxElementBetaY.OnDisableAction = REX.Controls.Common.EOnDisable.Delete;
			this.rexEditBoxElementBetaY.OriginalTextOnEnter = false;
			this.rexEditBoxElementBetaY.RangeMax = 0D;
			this.rexEditBoxElementBetaY.RangeMin = 0D;
			this.rexEditBoxElementBetaY.RememberCorrect = false;
			this.rexEditBoxElementBetaY.RoundingFractional = REX.Controls.Common.EFractialRound.Regular;
			this.rexEditBoxElementBetaY.RoundingIncrement = 1E-08D;
			this.rexEditBoxElementBetaY.Separator = ".";
			this.rexEditBoxElementBetaY.TextChanged += new System.EventHandler(this.rexEditBoxElementBetaY_TextChanged);
			this.rexEditBoxElementBetaY.Leave += new System.EventHandler(this.rexEditBoxElementBetaY_Leave);
			// 
			// groupBoxDirZ
			// 
			resources.ApplyResources(this.groupBoxDirZ, "groupBoxDirZ");
			this.groupBoxDirZ.BackgroundImage = null;
			this.groupBoxDirZ.Controls.Add(this.radioButtonZtype2);
			this.groupBoxDirZ.Controls.Add(this.radioButtonZtype1);
			this.groupBoxDirZ.Font = null;
			this.groupBoxDirZ.Name = "groupBoxDirZ";
			this.groupBoxDirZ.TabStop = false;
			// 
			// radioButtonZtype2
			// 
			resources.ApplyResources(this.radioButtonZtype2, "radioButtonZtype2");
			this.radioButtonZtype2.BackgroundImage = null;
			this.radioButtonZtype2.Font = null;
			this.radioButtonZtype2.Name = "radioButtonZtype2";
			this.radioButtonZtype2.UseVisualStyleBackColor = true;
			// 
			// radioButtonZtype1
			// 
			resources.ApplyResources(this.radioButtonZtype1, "radioButtonZtype1");
			this.radioButtonZtype1.BackgroundImage = null;
			this.radioButtonZtype1.Checked = true;
			this.radioButtonZtype1.Font = null;
			this.radioButtonZtype1.Name = "radioButtonZtype1";
			this.radioButtonZtype1.TabStop = true;
			this.radioButtonZtype1.UseVisualStyleBackColor = true;
			// 
			// groupBoxDirY
			// 
			resources.ApplyResources(this.groupBoxDirY, "groupBoxDirY");
			this.groupBoxDirY.BackgroundImage = null;
			this.groupBoxDirY.Controls.Add(this.radioButtonYtype2);
			this.groupBoxDirY.Controls.Add(this.radioButtonYtype1);
			this.groupBoxDirY.Font = null;
			this.groupBoxDirY.Name = "groupBoxDirY";
			this.groupBoxDirY.TabStop = false;
			// 
			// radioButtonYtype2
			// 
			resources.ApplyResources(this.radioButtonYtype2, "radioButtonYtype2");
			this.radioButtonYtype2.BackgroundImage = null;
			this.radioButtonYtype2.Font = null;
			this.radioButtonYtype2.Name = "radioButtonYtype2";
			this.radioButtonYtype2.UseVisualStyleBackColor = true;
			// 
			// radioButtonYtype1
			// 
			resources.ApplyResources(this.radioButtonYtype1, "radioButtonYtype1");
			this.radioButtonYtype1.BackgroundImage = null;
			this.radioButtonYtype1.Checked = true;
			this.radioButtonYtype1.Font = null;
			this.radioButtonYtype1.Name = "radioButtonYtype1";
			this.radioButtonYtype1.TabStop = true;
			this.radioButtonYtype1.UseVisualStyleBackColor = true;
			// 
			// buttonApplyBuckling
			// 
			resources.ApplyResources(this.buttonApplyBuckling, "buttonApplyBuckling");
			this.buttonApplyBuckling.BackgroundImage = null;
			this.buttonApplyBuckling.Font = null;
			this.buttonApplyBuckling.Name = "buttonApplyBuckling";
			this.buttonApplyBuckling.UseVisualStyleBackColor = true;
			this.buttonApplyBuckling.Click += new System.EventHandler(this.buttonApplyBuckling_Click);
			// 
			// dataGridViewElementBuckling
			// 
			resources.ApplyResources(this.dataGridViewElementBuckling, "dataGridViewElementBuckling");
			this.dataGridViewElementBuckling.AllowUserToAddRows = false;
			this.dataGridViewElementBuckling.AllowUserToDeleteRows = false;
			this.dataGridViewElementBuckling.AllowUserToResizeRows = false;
			this.dataGridViewElementBuckling.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewElementBuckling.BackgroundImage = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewElementBuckling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewElementBuckling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewElementBuckling.EnableHeadersVisualStyles = false;
			this.dataGridViewElementBuckling.Font = null;
			this.dataGridViewElementBuckling.Name = "dataGridViewElementBuckling";
			this.dataGridViewElementBuckling.ReadOnly = true;
			this.dataGridViewElementBuckling.RowHeadersVisible = false;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewElementBuckling.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewElementBuckling.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
			this.dataGridViewElementBuckling.RowTemplate.Height = 24;
			this.dataGridViewElementBuckling.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewElementBuckling.SelectionChanged += new System.EventHandler(this.dataGridViewElementBuckling_SelectionChanged);
			// 
			// SubControlMRFColumns
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox2);
			this.Font = null;
			this.Name = "SubControlMRFColumns";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxDirZ.ResumeLayout(false);
			this.groupBoxDirZ.PerformLayout();
			this.groupBoxDirY.ResumeLayout(false);
			this.groupBoxDirY.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewElementBuckling)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonZ;
		private System.Windows.Forms.RadioButton radioButtonY;
		private System.Windows.Forms.RadioButton radioButtonYZ;
		private System.Windows.Forms.Label label5;
		private REX.Controls.Forms.REXEditBox rexEditBoxElementBetaZ;
		private System.Windows.Forms.Label label4;
		private REX.Controls.Forms.REXEditBox rexEditBoxElementBetaY;
		private System.Windows.Forms.GroupBox groupBoxDirZ;
		private System.Windows.Forms.RadioButton radioButtonZtype2;
		private System.Windows.Forms.RadioButton radioButtonZtype1;
		private System.Windows.Forms.GroupBox groupBoxDirY;
		private System.Windows.Forms.RadioButton radioButtonYtype2;
		private System.Windows.Forms.RadioButton radioButtonYtype1;
		private System.Windows.Forms.Button buttonApplyBuckling;
		private System.Windows.Forms.DataGridView dataGridViewElementBuckling;
		private REX.Controls.Forms.REXEditBox rexEditBoxSelection;
		private System.Windows.Forms.Label label1;
    }
}
