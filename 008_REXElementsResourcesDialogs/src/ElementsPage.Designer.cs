namespace REX.Elements.Resources.Dialogs
{
    partial class ElementsPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementsPage));
            System.Windows.Forms.DataGridViewCellStyle expandButtonCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.checkBoxGrouping = new System.Windows.Forms.CheckBox();
            this.buttonSaveReport = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.colExpandButton = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colElementPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRevitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dataGridView, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelBottom, 0, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colExpandButton,
            this.colType,
            this.colElementPosition,
            this.colNumber,
            this.colRevitID});
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.checkBoxGrouping);
            this.panelBottom.Controls.Add(this.buttonSaveReport);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // checkBoxGrouping
            // 
            resources.ApplyResources(this.checkBoxGrouping, "checkBoxGrouping");
            this.checkBoxGrouping.Name = "checkBoxGrouping";
            this.checkBoxGrouping.UseVisualStyleBackColor = true;
            this.checkBoxGrouping.CheckedChanged += new System.EventHandler(this.checkBoxGrouping_CheckedChanged);
            // 
            // buttonSaveReport
            // 
            resources.ApplyResources(this.buttonSaveReport, "buttonSaveReport");
            this.buttonSaveReport.Name = "buttonSaveReport";
            this.buttonSaveReport.UseVisualStyleBackColor = true;
            this.buttonSaveReport.Click += new System.EventHandler(this.buttonSaveReport_Click);
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // colExpandButton
            // 
            expandButtonCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colExpandButton.DefaultCellStyle = expandButtonCellStyle;
            resources.ApplyResources(this.colExpandButton, "colExpandButton");
            this.colExpandButton.Name = "colExpandButton";
            this.colExpandButton.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colExpandButton.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colType
            // 
            this.colType.FillWeight = 17F;
            resources.ApplyResources(this.colType, "colType");
            this.colType.Name = "colType";
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colElementPosition
            // 
            this.colElementPosition.FillWeight = 25F;
            resources.ApplyResources(this.colElementPosition, "colElementPosition");
            this.colElementPosition.Name = "colElementPosition";
            this.colElementPosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNumber
            // 
            this.colNumber.FillWeight = 8F;
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.Name = "colNumber";
            this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRevitID
            // 
            this.colRevitID.FillWeight = 50F;
            resources.ApplyResources(this.colRevitID, "colRevitID");
            this.colRevitID.Name = "colRevitID";
            this.colRevitID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ElementsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ElementsPage";
            this.Load += new System.EventHandler(this.ElementsPage_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.CheckBox checkBoxGrouping;
        private System.Windows.Forms.Button buttonSaveReport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpandButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colElementPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRevitID;
    }
}
