namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    partial class SubControlConcentricBracings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlConcentricBracings));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxBracingTube = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rexEditBoxSelectionTube = new REX.Controls.Forms.REXEditBox();
            this.buttonApplyStiffenings = new System.Windows.Forms.Button();
            this.checkBoxStiffenings = new System.Windows.Forms.CheckBox();
            this.dataGridViewBracingTube = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBoxLambda = new System.Windows.Forms.PictureBox();
            this.labelOmegaActive = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonApplyTo = new System.Windows.Forms.Button();
            this.checkBoxOmegaActive = new System.Windows.Forms.CheckBox();
            this.rexEditBoxBarList = new REX.Controls.Forms.REXEditBox();
            this.checkBoxLambda = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rexEditBoxBracingBetaZ = new REX.Controls.Forms.REXEditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rexEditBoxBracingBetaY = new REX.Controls.Forms.REXEditBox();
            this.dataGridViewBracingBuckling = new System.Windows.Forms.DataGridView();
            this.groupBoxBracingTube.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingTube)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLambda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingBuckling)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxBracingTube
            // 
            this.groupBoxBracingTube.Controls.Add(this.label1);
            this.groupBoxBracingTube.Controls.Add(this.rexEditBoxSelectionTube);
            this.groupBoxBracingTube.Controls.Add(this.buttonApplyStiffenings);
            this.groupBoxBracingTube.Controls.Add(this.checkBoxStiffenings);
            this.groupBoxBracingTube.Controls.Add(this.dataGridViewBracingTube);
            resources.ApplyResources(this.groupBoxBracingTube, "groupBoxBracingTube");
            this.groupBoxBracingTube.Name = "groupBoxBracingTube";
            this.groupBoxBracingTube.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rexEditBoxSelectionTube
            // 
            this.rexEditBoxSelectionTube.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelectionTube.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSelectionTube.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelectionTube.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSelectionTube.Complex = false;
            this.rexEditBoxSelectionTube.ComplexSpaceSeparator = false;
            this.rexEditBoxSelectionTube.ComplexUnitOnEnd = false;
            this.rexEditBoxSelectionTube.CorrectValue = "";
            this.rexEditBoxSelectionTube.DataType = REX.Controls.Common.EControlType.Str;
            this.rexEditBoxSelectionTube.Epsilon = 0;
            this.rexEditBoxSelectionTube.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxSelectionTube, "rexEditBoxSelectionTube");
            this.rexEditBoxSelectionTube.MaxTokens = 0;
            this.rexEditBoxSelectionTube.MinTokens = 0;
            this.rexEditBoxSelectionTube.Name = "rexEditBoxSelectionTube";
            this.rexEditBoxSelectionTube.OnDisableAction = REX.Controls.Common.EOnDisable.Blank;
            this.rexEditBoxSelectionTube.OriginalTextOnEnter = false;
            this.rexEditBoxSelectionTube.RangeMax = 0;
            this.rexEditBoxSelectionTube.RangeMin = 0;
            this.rexEditBoxSelectionTube.RememberCorrect = false;
            this.rexEditBoxSelectionTube.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.rexEditBoxSelectionTube.RoundingIncrement = 1E-08;
            this.rexEditBoxSelectionTube.Separator = ".";
            // 
            // buttonApplyStiffenings
            // 
            resources.ApplyResources(this.buttonApplyStiffenings, "buttonApplyStiffenings");
            this.buttonApplyStiffenings.Name = "buttonApplyStiffenings";
            this.buttonApplyStiffenings.UseVisualStyleBackColor = true;
            this.buttonApplyStiffenings.Click += new System.EventHandler(this.buttonApplyStiffenings_Click);
            // 
            // checkBoxStiffenings
            // 
            resources.ApplyResources(this.checkBoxStiffenings, "checkBoxStiffenings");
            this.checkBoxStiffenings.Checked = true;
            this.checkBoxStiffenings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStiffenings.Name = "checkBoxStiffenings";
            this.checkBoxStiffenings.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBracingTube
            // 
            this.dataGridViewBracingTube.AllowUserToAddRows = false;
            this.dataGridViewBracingTube.AllowUserToDeleteRows = false;
            this.dataGridViewBracingTube.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBracingTube.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewBracingTube.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewBracingTube, "dataGridViewBracingTube");
            this.dataGridViewBracingTube.Name = "dataGridViewBracingTube";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBracingTube.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewBracingTube.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewBracingTube.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewBracingTube.RowTemplate.Height = 24;
            this.dataGridViewBracingTube.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBracingTube.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBracingTube_CellValueChanged);
            this.dataGridViewBracingTube.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewBracingTube_CurrentCellDirtyStateChanged);
            this.dataGridViewBracingTube.SelectionChanged += new System.EventHandler(this.dataGridViewBracingTube_SelectionChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.pictureBoxLambda);
            this.groupBox2.Controls.Add(this.labelOmegaActive);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.buttonApplyTo);
            this.groupBox2.Controls.Add(this.checkBoxOmegaActive);
            this.groupBox2.Controls.Add(this.rexEditBoxBarList);
            this.groupBox2.Controls.Add(this.checkBoxLambda);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.rexEditBoxBracingBetaZ);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rexEditBoxBracingBetaY);
            this.groupBox2.Controls.Add(this.dataGridViewBracingBuckling);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pictureBoxLambda
            // 
            this.pictureBoxLambda.Image = global::REX.DM2008SteelMembersCodeParameters.Properties.Resources.Lambda;
            resources.ApplyResources(this.pictureBoxLambda, "pictureBoxLambda");
            this.pictureBoxLambda.Name = "pictureBoxLambda";
            this.pictureBoxLambda.TabStop = false;
            // 
            // labelOmegaActive
            // 
            resources.ApplyResources(this.labelOmegaActive, "labelOmegaActive");
            this.labelOmegaActive.Name = "labelOmegaActive";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonApplyTo
            // 
            resources.ApplyResources(this.buttonApplyTo, "buttonApplyTo");
            this.buttonApplyTo.Name = "buttonApplyTo";
            this.buttonApplyTo.UseVisualStyleBackColor = true;
            this.buttonApplyTo.Click += new System.EventHandler(this.buttonApplyTo_Click);
            // 
            // checkBoxOmegaActive
            // 
            resources.ApplyResources(this.checkBoxOmegaActive, "checkBoxOmegaActive");
            this.checkBoxOmegaActive.Checked = true;
            this.checkBoxOmegaActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOmegaActive.Name = "checkBoxOmegaActive";
            this.checkBoxOmegaActive.UseVisualStyleBackColor = true;
            // 
            // rexEditBoxBarList
            // 
            this.rexEditBoxBarList.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxBarList.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxBarList.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxBarList.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxBarList.Complex = false;
            this.rexEditBoxBarList.ComplexSpaceSeparator = false;
            this.rexEditBoxBarList.ComplexUnitOnEnd = false;
            this.rexEditBoxBarList.CorrectValue = "";
            this.rexEditBoxBarList.DataType = REX.Controls.Common.EControlType.Str;
            this.rexEditBoxBarList.Epsilon = 0;
            this.rexEditBoxBarList.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxBarList, "rexEditBoxBarList");
            this.rexEditBoxBarList.MaxTokens = 0;
            this.rexEditBoxBarList.MinTokens = 0;
            this.rexEditBoxBarList.Name = "rexEditBoxBarList";
            this.rexEditBoxBarList.OnDisableAction = REX.Controls.Common.EOnDisable.Blank;
            this.rexEditBoxBarList.OriginalTextOnEnter = false;
            this.rexEditBoxBarList.RangeMax = 0;
            this.rexEditBoxBarList.RangeMin = 0;
            this.rexEditBoxBarList.RememberCorrect = false;
            this.rexEditBoxBarList.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.rexEditBoxBarList.RoundingIncrement = 1E-08;
            this.rexEditBoxBarList.Separator = ".";
            // 
            // checkBoxLambda
            // 
            resources.ApplyResources(this.checkBoxLambda, "checkBoxLambda");
            this.checkBoxLambda.Checked = true;
            this.checkBoxLambda.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLambda.Name = "checkBoxLambda";
            this.checkBoxLambda.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rexEditBoxBracingBetaZ
            // 
            this.rexEditBoxBracingBetaZ.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxBracingBetaZ.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxBracingBetaZ.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxBracingBetaZ.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxBracingBetaZ.Complex = false;
            this.rexEditBoxBracingBetaZ.ComplexSpaceSeparator = false;
            this.rexEditBoxBracingBetaZ.ComplexUnitOnEnd = false;
            this.rexEditBoxBracingBetaZ.CorrectValue = "";
            this.rexEditBoxBracingBetaZ.DataType = REX.Controls.Common.EControlType.Str;
            this.rexEditBoxBracingBetaZ.Epsilon = 0;
            this.rexEditBoxBracingBetaZ.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxBracingBetaZ, "rexEditBoxBracingBetaZ");
            this.rexEditBoxBracingBetaZ.MaxTokens = 0;
            this.rexEditBoxBracingBetaZ.MinTokens = 0;
            this.rexEditBoxBracingBetaZ.Name = "rexEditBoxBracingBetaZ";
            this.rexEditBoxBracingBetaZ.OnDisableAction = REX.Controls.Common.EOnDisable.Blank;
            this.rexEditBoxBracingBetaZ.OriginalTextOnEnter = false;
            this.rexEditBoxBracingBetaZ.RangeMax = 0;
            this.rexEditBoxBracingBetaZ.RangeMin = 0;
            this.rexEditBoxBracingBetaZ.RememberCorrect = false;
            this.rexEditBoxBracingBetaZ.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.rexEditBoxBracingBetaZ.RoundingIncrement = 1E-08;
            this.rexEditBoxBracingBetaZ.Separator = ".";
            this.rexEditBoxBracingBetaZ.TextChanged += new System.EventHandler(this.rexEditBoxBracingBetaZ_TextChanged);
            this.rexEditBoxBracingBetaZ.Leave += new System.EventHandler(this.rexEditBoxBracingBetaZ_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rexEditBoxBracingBetaY
            // 
            this.rexEditBoxBracingBetaY.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxBracingBetaY.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxBracingBetaY.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxBracingBetaY.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxBracingBetaY.Complex = false;
            this.rexEditBoxBracingBetaY.ComplexSpaceSeparator = false;
            this.rexEditBoxBracingBetaY.ComplexUnitOnEnd = false;
            this.rexEditBoxBracingBetaY.CorrectValue = "";
            this.rexEditBoxBracingBetaY.DataType = REX.Controls.Common.EControlType.Str;
            this.rexEditBoxBracingBetaY.Epsilon = 0;
            this.rexEditBoxBracingBetaY.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxBracingBetaY, "rexEditBoxBracingBetaY");
            this.rexEditBoxBracingBetaY.MaxTokens = 0;
            this.rexEditBoxBracingBetaY.MinTokens = 0;
            this.rexEditBoxBracingBetaY.Name = "rexEditBoxBracingBetaY";
            this.rexEditBoxBracingBetaY.OnDisableAction = REX.Controls.Common.EOnDisable.Blank;
            this.rexEditBoxBracingBetaY.OriginalTextOnEnter = false;
            this.rexEditBoxBracingBetaY.RangeMax = 0;
            this.rexEditBoxBracingBetaY.RangeMin = 0;
            this.rexEditBoxBracingBetaY.RememberCorrect = false;
            this.rexEditBoxBracingBetaY.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.rexEditBoxBracingBetaY.RoundingIncrement = 1E-08;
            this.rexEditBoxBracingBetaY.Separator = ".";
            this.rexEditBoxBracingBetaY.TextChanged += new System.EventHandler(this.rexEditBoxBracingBetaY_TextChanged);
            this.rexEditBoxBracingBetaY.Leave += new System.EventHandler(this.rexEditBoxBracingBetaY_Leave);
            // 
            // dataGridViewBracingBuckling
            // 
            this.dataGridViewBracingBuckling.AllowUserToAddRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBracingBuckling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dataGridViewBracingBuckling, "dataGridViewBracingBuckling");
            this.dataGridViewBracingBuckling.Name = "dataGridViewBracingBuckling";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBracingBuckling.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewBracingBuckling.RowHeadersVisible = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewBracingBuckling.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewBracingBuckling.RowTemplate.Height = 24;
            this.dataGridViewBracingBuckling.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBracingBuckling.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBracingBuckling_CellValueChanged);
            this.dataGridViewBracingBuckling.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewBracingBuckling_CellPainting);
            this.dataGridViewBracingBuckling.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewBracingBuckling_CurrentCellDirtyStateChanged);
            this.dataGridViewBracingBuckling.SelectionChanged += new System.EventHandler(this.dataGridViewBracingBuckling_SelectionChanged);
            // 
            // SubControlConcentricBracings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxBracingTube);
            this.Name = "SubControlConcentricBracings";
            this.groupBoxBracingTube.ResumeLayout(false);
            this.groupBoxBracingTube.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingTube)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLambda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingBuckling)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxBracingTube;
        private System.Windows.Forms.DataGridView dataGridViewBracingTube;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dataGridViewBracingBuckling;
        private System.Windows.Forms.Label label5;
        private REX.Controls.Forms.REXEditBox rexEditBoxBracingBetaZ;
        private System.Windows.Forms.Label label4;
        private REX.Controls.Forms.REXEditBox rexEditBoxBracingBetaY;
        private System.Windows.Forms.CheckBox checkBoxLambda;
        private System.Windows.Forms.Button buttonApplyTo;
        private REX.Controls.Forms.REXEditBox rexEditBoxBarList;
        private System.Windows.Forms.CheckBox checkBoxOmegaActive;
        private System.Windows.Forms.CheckBox checkBoxStiffenings;
        private System.Windows.Forms.Label label1;
        private REX.Controls.Forms.REXEditBox rexEditBoxSelectionTube;
        private System.Windows.Forms.Button buttonApplyStiffenings;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelOmegaActive;
        private System.Windows.Forms.PictureBox pictureBoxLambda;
        private System.Windows.Forms.Label label3;

    }
}
