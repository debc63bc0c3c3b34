namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
    partial class SubControlResults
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlResults));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxSecColumnsCalculation = new System.Windows.Forms.GroupBox();
            this.dataGridViewSecondaryColumns = new System.Windows.Forms.DataGridView();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.dataGridViewStoreyResults = new System.Windows.Forms.DataGridView();
            this.groupBoxStoriesResults = new System.Windows.Forms.GroupBox();
            this.rexEditBoxMaxShearStorey = new REX.Controls.Forms.REXEditBox();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.rexEditBoxMaxShearForElement = new REX.Controls.Forms.REXEditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ColumnElementId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStorey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSeismic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPercentage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSeismicStories = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxSecColumnsCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSecondaryColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStoreyResults)).BeginInit();
            this.groupBoxStoriesResults.SuspendLayout();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // groupBoxSecColumnsCalculation
            this.groupBoxSecColumnsCalculation.AccessibleDescription = null;
            this.groupBoxSecColumnsCalculation.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSecColumnsCalculation, "groupBoxSecColumnsCalculation");
            this.groupBoxSecColumnsCalculation.BackgroundImage = null;
            this.groupBoxSecColumnsCalculation.Controls.Add(this.dataGridViewSecondaryColumns);
            this.groupBoxSecColumnsCalculation.Font = null;
            this.groupBoxSecColumnsCalculation.Name = "groupBoxSecColumnsCalculation";
            this.groupBoxSecColumnsCalculation.TabStop = false;
            // dataGridViewSecondaryColumns
            this.dataGridViewSecondaryColumns.AccessibleDescription = null;
            this.dataGridViewSecondaryColumns.AccessibleName = null;
            this.dataGridViewSecondaryColumns.AllowUserToAddRows = false;
            this.dataGridViewSecondaryColumns.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewSecondaryColumns, "dataGridViewSecondaryColumns");
            this.dataGridViewSecondaryColumns.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSecondaryColumns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSecondaryColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSecondaryColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnElementId,
            this.ColumnStorey,
            this.ColumnSeismic,
            this.ColumnShear,
            this.ColumnPercentage});
            this.dataGridViewSecondaryColumns.Font = null;
            this.dataGridViewSecondaryColumns.Name = "dataGridViewSecondaryColumns";
            this.dataGridViewSecondaryColumns.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewSecondaryColumns.RowsDefaultCellStyle = dataGridViewCellStyle2;
            // buttonCheck
            this.buttonCheck.AccessibleDescription = null;
            this.buttonCheck.AccessibleName = null;
            resources.ApplyResources(this.buttonCheck, "buttonCheck");
            this.buttonCheck.BackgroundImage = null;
            this.buttonCheck.Font = null;
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // dataGridViewStoreyResults
            this.dataGridViewStoreyResults.AccessibleDescription = null;
            this.dataGridViewStoreyResults.AccessibleName = null;
            this.dataGridViewStoreyResults.AllowUserToAddRows = false;
            this.dataGridViewStoreyResults.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewStoreyResults, "dataGridViewStoreyResults");
            this.dataGridViewStoreyResults.BackgroundImage = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewStoreyResults.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewStoreyResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewStoreyResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.ColumnSeismicStories,
            this.dataGridViewTextBoxColumn5});
            this.dataGridViewStoreyResults.Font = null;
            this.dataGridViewStoreyResults.Name = "dataGridViewStoreyResults";
            this.dataGridViewStoreyResults.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewStoreyResults.RowsDefaultCellStyle = dataGridViewCellStyle4;
            // groupBoxStoriesResults
            this.groupBoxStoriesResults.AccessibleDescription = null;
            this.groupBoxStoriesResults.AccessibleName = null;
            resources.ApplyResources(this.groupBoxStoriesResults, "groupBoxStoriesResults");
            this.groupBoxStoriesResults.BackgroundImage = null;
            this.groupBoxStoriesResults.Controls.Add(this.dataGridViewStoreyResults);
            this.groupBoxStoriesResults.Font = null;
            this.groupBoxStoriesResults.Name = "groupBoxStoriesResults";
            this.groupBoxStoriesResults.TabStop = false;
            // rexEditBoxMaxShearStorey
            this.rexEditBoxMaxShearStorey.AccessibleDescription = null;
            this.rexEditBoxMaxShearStorey.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxMaxShearStorey, "rexEditBoxMaxShearStorey");
            this.rexEditBoxMaxShearStorey.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxMaxShearStorey.BackgroundImage = null;
            this.rexEditBoxMaxShearStorey.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxMaxShearStorey.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxMaxShearStorey.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxMaxShearStorey.Complex = false;
            this.rexEditBoxMaxShearStorey.ComplexSpaceSeparator = false;
            this.rexEditBoxMaxShearStorey.ComplexUnitOnEnd = false;
            this.rexEditBoxMaxShearStorey.CorrectValue = "";
            this.rexEditBoxMaxShearStorey.DataType = REX.Controls.Common.EControlType.NumberUDouble;
            this.rexEditBoxMaxShearStorey.Epsilon = 0;
            this.rexEditBoxMaxShearStorey.Font = null;
            this.rexEditBoxMaxShearStorey.InvalidCharacters = "";
            this.rexEditBoxMaxShearStorey.MaxTokens = 0;
            this.rexEditBoxMaxShearStorey.MinTokens = 0;
            this.rexEditBoxMaxShearStorey.Name = "rexEditBoxMaxShearStorey";
            this.rexEditBoxMaxShearStorey.OnDisableAction = REX.Controls.Common.EOnDisable.DoNothing;
            this.rexEditBoxMaxShearStorey.OriginalTextOnEnter = false;
            this.rexEditBoxMaxShearStorey.RangeMax = 0;
            this.rexEditBoxMaxShearStorey.RangeMin = 0;
            this.rexEditBoxMaxShearStorey.RememberCorrect = false;
            this.rexEditBoxMaxShearStorey.RoundingFractional = REX.Controls.Common.EFractialRound.ToDefault;
            this.rexEditBoxMaxShearStorey.RoundingIncrement = 1E-08;
            this.rexEditBoxMaxShearStorey.Separator = ".";
            this.rexEditBoxMaxShearStorey.TextChanged += new System.EventHandler(this.rexEditBoxMaxShearStorey_TextChanged);
            this.rexEditBoxMaxShearStorey.Leave += new System.EventHandler(this.rexEditBoxMaxShearStorey_Leave);
            // groupBoxParameters
            this.groupBoxParameters.AccessibleDescription = null;
            this.groupBoxParameters.AccessibleName = null;
            resources.ApplyResources(this.groupBoxParameters, "groupBoxParameters");
            this.groupBoxParameters.BackgroundImage = null;
            this.groupBoxParameters.Controls.Add(this.rexEditBoxMaxShearForElement);
            this.groupBoxParameters.Controls.Add(this.label2);
            this.groupBoxParameters.Controls.Add(this.label1);
            this.groupBoxParameters.Controls.Add(this.rexEditBoxMaxShearStorey);
            this.groupBoxParameters.Font = null;
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.TabStop = false;
            // rexEditBoxMaxShearForElement
            this.rexEditBoxMaxShearForElement.AccessibleDescription = null;
            this.rexEditBoxMaxShearForElement.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxMaxShearForElement, "rexEditBoxMaxShearForElement");
            this.rexEditBoxMaxShearForElement.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxMaxShearForElement.BackgroundImage = null;
            this.rexEditBoxMaxShearForElement.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxMaxShearForElement.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxMaxShearForElement.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxMaxShearForElement.Complex = false;
            this.rexEditBoxMaxShearForElement.ComplexSpaceSeparator = false;
            this.rexEditBoxMaxShearForElement.ComplexUnitOnEnd = false;
            this.rexEditBoxMaxShearForElement.CorrectValue = "";
            this.rexEditBoxMaxShearForElement.DataType = REX.Controls.Common.EControlType.NumberUDouble;
            this.rexEditBoxMaxShearForElement.Epsilon = 0;
            this.rexEditBoxMaxShearForElement.Font = null;
            this.rexEditBoxMaxShearForElement.InvalidCharacters = "";
            this.rexEditBoxMaxShearForElement.MaxTokens = 0;
            this.rexEditBoxMaxShearForElement.MinTokens = 0;
            this.rexEditBoxMaxShearForElement.Name = "rexEditBoxMaxShearForElement";
            this.rexEditBoxMaxShearForElement.OnDisableAction = REX.Controls.Common.EOnDisable.DoNothing;
            this.rexEditBoxMaxShearForElement.OriginalTextOnEnter = false;
            this.rexEditBoxMaxShearForElement.RangeMax = 0;
            this.rexEditBoxMaxShearForElement.RangeMin = 0;
            this.rexEditBoxMaxShearForElement.RememberCorrect = false;
            this.rexEditBoxMaxShearForElement.RoundingFractional = REX.Controls.Common.EFractialRound.ToDefault;
            this.rexEditBoxMaxShearForElement.RoundingIncrement = 1E-08;
            this.rexEditBoxMaxShearForElement.Separator = ".";
            this.rexEditBoxMaxShearForElement.TextChanged += new System.EventHandler(this.rexEditBoxMaxShearForElement_TextChanged);
            this.rexEditBoxMaxShearForElement.Leave += new System.EventHandler(this.rexEditBoxMaxShearForElement_Leave);
            // label2
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // label1
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // ColumnElementId
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnElementId.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ColumnElementId, "ColumnElementId");
            this.ColumnElementId.Name = "ColumnElementId";
            this.ColumnElementId.ReadOnly = true;
            // ColumnStorey
            resources.ApplyResources(this.ColumnStorey, "ColumnStorey");
            this.ColumnStorey.Name = "ColumnStorey";
            this.ColumnStorey.ReadOnly = true;
            // ColumnSeismic
            resources.ApplyResources(this.ColumnSeismic, "ColumnSeismic");
            this.ColumnSeismic.Name = "ColumnSeismic";
            this.ColumnSeismic.ReadOnly = true;
            // ColumnShear
            resources.ApplyResources(this.ColumnShear, "ColumnShear");
            this.ColumnShear.Name = "ColumnShear";
            this.ColumnShear.ReadOnly = true;
            // ColumnPercentage
            resources.ApplyResources(this.ColumnPercentage, "ColumnPercentage");
            this.ColumnPercentage.Name = "ColumnPercentage";
            this.ColumnPercentage.ReadOnly = true;
            // dataGridViewTextBoxColumn2
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // ColumnSeismicStories
            resources.ApplyResources(this.ColumnSeismicStories, "ColumnSeismicStories");
            this.ColumnSeismicStories.Name = "ColumnSeismicStories";
            this.ColumnSeismicStories.ReadOnly = true;
            // dataGridViewTextBoxColumn5
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // SubControlResults
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxParameters);
            this.Controls.Add(this.groupBoxStoriesResults);
            this.Controls.Add(this.buttonCheck);
            this.Controls.Add(this.groupBoxSecColumnsCalculation);
            this.Font = null;
            this.Name = "SubControlResults";
            this.groupBoxSecColumnsCalculation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSecondaryColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStoreyResults)).EndInit();
            this.groupBoxStoriesResults.ResumeLayout(false);
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSecColumnsCalculation;
        private System.Windows.Forms.DataGridView dataGridViewSecondaryColumns;
        private System.Windows.Forms.Button buttonCheck;
        private System.Windows.Forms.DataGridView dataGridViewStoreyResults;
        private System.Windows.Forms.GroupBox groupBoxStoriesResults;
        private REX.Controls.Forms.REXEditBox rexEditBoxMaxShearStorey;
        private System.Windows.Forms.GroupBox groupBoxParameters;
        private REX.Controls.Forms.REXEditBox rexEditBoxMaxShearForElement;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnElementId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStorey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSeismic;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnShear;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPercentage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSeismicStories;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    }
}
