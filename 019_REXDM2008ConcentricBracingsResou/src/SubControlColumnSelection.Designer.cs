namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    partial class SubControlColumnSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlColumnSelection));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonCancelSelected = new System.Windows.Forms.Button();
            this.buttonNone = new System.Windows.Forms.Button();
            this.buttonAddSelected = new System.Windows.Forms.Button();
            this.buttonAll = new System.Windows.Forms.Button();
            this.groupBoxStatistics = new System.Windows.Forms.GroupBox();
            this.labelSLVCombinationsSelected = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSLVCombinations = new System.Windows.Forms.Label();
            this.labelTotalColumns = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewColumns = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.rexEditBoxBarList = new REX.Controls.Forms.REXEditBox();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancelSelected
            // 
            resources.ApplyResources(this.buttonCancelSelected, "buttonCancelSelected");
            this.buttonCancelSelected.Name = "buttonCancelSelected";
            this.buttonCancelSelected.UseVisualStyleBackColor = true;
            this.buttonCancelSelected.Click += new System.EventHandler(this.buttonUnCheckSelected_Click);
            // 
            // buttonNone
            // 
            resources.ApplyResources(this.buttonNone, "buttonNone");
            this.buttonNone.Name = "buttonNone";
            this.buttonNone.UseVisualStyleBackColor = true;
            this.buttonNone.Click += new System.EventHandler(this.buttonNone_Click);
            // 
            // buttonAddSelected
            // 
            resources.ApplyResources(this.buttonAddSelected, "buttonAddSelected");
            this.buttonAddSelected.Name = "buttonAddSelected";
            this.buttonAddSelected.UseVisualStyleBackColor = true;
            this.buttonAddSelected.Click += new System.EventHandler(this.buttonCheckSelected_Click);
            // 
            // buttonAll
            // 
            resources.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Controls.Add(this.labelSLVCombinationsSelected);
            this.groupBoxStatistics.Controls.Add(this.label1);
            this.groupBoxStatistics.Controls.Add(this.labelSLVCombinations);
            this.groupBoxStatistics.Controls.Add(this.labelTotalColumns);
            this.groupBoxStatistics.Controls.Add(this.label3);
            this.groupBoxStatistics.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBoxStatistics, "groupBoxStatistics");
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.TabStop = false;
            // 
            // labelSLVCombinationsSelected
            // 
            resources.ApplyResources(this.labelSLVCombinationsSelected, "labelSLVCombinationsSelected");
            this.labelSLVCombinationsSelected.Name = "labelSLVCombinationsSelected";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelSLVCombinations
            // 
            resources.ApplyResources(this.labelSLVCombinations, "labelSLVCombinations");
            this.labelSLVCombinations.Name = "labelSLVCombinations";
            // 
            // labelTotalColumns
            // 
            resources.ApplyResources(this.labelTotalColumns, "labelTotalColumns");
            this.labelTotalColumns.Name = "labelTotalColumns";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dataGridViewColumns
            // 
            this.dataGridViewColumns.AllowUserToAddRows = false;
            this.dataGridViewColumns.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewColumns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewColumns.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewColumns, "dataGridViewColumns");
            this.dataGridViewColumns.Name = "dataGridViewColumns";
            this.dataGridViewColumns.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewColumns.RowTemplate.Height = 24;
            this.dataGridViewColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewColumns.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewColumns_CellValueChanged);
            this.dataGridViewColumns.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewColumns_CurrentCellDirtyStateChanged);
            this.dataGridViewColumns.SelectionChanged += new System.EventHandler(this.dataGridViewColumns_SelectionChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            this.rexEditBoxBarList.DataType = REX.Controls.Common.EControlType.eControlTypeString;
            this.rexEditBoxBarList.Epsilon = 0D;
            this.rexEditBoxBarList.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxBarList, "rexEditBoxBarList");
            this.rexEditBoxBarList.MaxTokens = 0;
            this.rexEditBoxBarList.MinTokens = 0;
            this.rexEditBoxBarList.Name = "rexEditBoxBarList";
            this.rexEditBoxBarList.OnDisableAction = REX.Controls.Common.EOnDisable.eOnDisable_ClearText;
            this.rexEditBoxBarList.OriginalTextOnEnter = false;
            this.rexEditBoxBarList.RangeMax = 0D;
            this.rexEditBoxBarList.RangeMin = 0D;
            this.rexEditBoxBarList.RememberCorrect = false;
            this.rexEditBoxBarList.RoundingFractional = REX.Controls.Common.EFractialRound.eRoundDecimalDefault;
            this.rexEditBoxBarList.RoundingIncrement = 1E-08;
            this.rexEditBoxBarList.Separator = ".";
            // 
            // SubControlColumnSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rexEditBoxBarList);
            this.Controls.Add(this.groupBoxStatistics);
            this.Controls.Add(this.dataGridViewColumns);
            this.Controls.Add(this.buttonCancelSelected);
            this.Controls.Add(this.buttonNone);
            this.Controls.Add(this.buttonAddSelected);
            this.Controls.Add(this.buttonAll);
            this.Name = "SubControlColumnSelection";
            this.groupBoxStatistics.ResumeLayout(false);
            this.groupBoxStatistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancelSelected;
        private System.Windows.Forms.Button buttonNone;
        private System.Windows.Forms.Button buttonAddSelected;
        private System.Windows.Forms.Button buttonAll;
        private System.Windows.Forms.GroupBox groupBoxStatistics;
        private System.Windows.Forms.Label labelSLVCombinations;
        private System.Windows.Forms.Label labelTotalColumns;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dataGridViewColumns;
        private System.Windows.Forms.Label labelSLVCombinationsSelected;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private REX.Controls.Forms.REXEditBox rexEditBoxBarList;
    }
}
