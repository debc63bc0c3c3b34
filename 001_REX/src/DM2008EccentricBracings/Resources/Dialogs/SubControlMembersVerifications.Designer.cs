namespace REX.DM2008EccentricBracings.Resources.Dialogs  {
    partial class SubControlMembersVerifications  {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonCalculation;
        private System.Windows.Forms.TabControl tabControlVerifications;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridViewElements;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RichTextBox richTextBoxWarnings;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )  {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()  {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlMembersVerifications));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonCalculation = new System.Windows.Forms.Button();
            this.tabControlVerifications = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewElements = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBoxWarnings = new System.Windows.Forms.RichTextBox();
            this.tabControlVerifications.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElements)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCalculation
            // 
            this.buttonCalculation.AccessibleDescription = null;
            this.buttonCalculation.AccessibleName = null;
            resources.ApplyResources(this.buttonCalculation, "buttonCalculation");
            this.buttonCalculation.BackgroundImage = null;
            this.buttonCalculation.Font = null;
            this.buttonCalculation.Name = "buttonCalculation";
            this.buttonCalculation.UseVisualStyleBackColor = true;
            this.buttonCalculation.Click += new System.EventHandler(this.buttonCalculation_Click);
            // 
            // tabControlVerifications
            // 
            this.tabControlVerifications.AccessibleDescription = null;
            this.tabControlVerifications.AccessibleName = null;
            resources.ApplyResources(this.tabControlVerifications, "tabControlVerifications");
            this.tabControlVerifications.BackgroundImage = null;
            this.tabControlVerifications.Controls.Add(this.tabPage1);
            this.tabControlVerifications.Controls.Add(this.tabPage2);
            this.tabControlVerifications.Font = null;
            this.tabControlVerifications.Name = "tabControlVerifications";
            this.tabControlVerifications.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.dataGridViewElements);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewElements
            // 
            this.dataGridViewElements.AccessibleDescription = null;
            this.dataGridViewElements.AccessibleName = null;
            this.dataGridViewElements.AllowUserToAddRows = false;
            this.dataGridViewElements.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewElements, "dataGridViewElements");
            this.dataGridViewElements.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewElements.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewElements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewElements.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewElements.Font = null;
            this.dataGridViewElements.Name = "dataGridViewElements";
            this.dataGridViewElements.RowHeadersVisible = false;
            this.dataGridViewElements.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewElements.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewElements_CellDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.richTextBoxWarnings);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // richTextBoxWarnings
            // 
            this.richTextBoxWarnings.AccessibleDescription = null;
            this.richTextBoxWarnings.AccessibleName = null;
            resources.ApplyResources(this.richTextBoxWarnings, "richTextBoxWarnings");
            this.richTextBoxWarnings.BackgroundImage = null;
            this.richTextBoxWarnings.Font = null;
            this.richTextBoxWarnings.Name = "richTextBoxWarnings";
            this.richTextBoxWarnings.Text = "";
            // 
            // SubControlMembersVerifications
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tabControlVerifications);
            this.Controls.Add(this.buttonCalculation);
            this.Font = null;
            this.Name = "SubControlMembersVerifications";
            this.tabControlVerifications.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElements)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
