/*
 * Windows Forms panel that lists the moment-resisting-frame nodes found in the Robot model, runs
 * node checks, saves node groups and writes the node table into an HTML report. On its first
 * SetDialog call it builds an MRFNodeVerification from the shared Data object of the extension. It
 * then creates the grid columns, adds one row per node and shows the node count. Both buttons act
 * on that same verification object, so it must exist before either is clicked. CreateNotes reads
 * the report table back from the grid rows rather than from the node list.
 */
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008MomentResistingFrames;
using REX.Common;
using REX.DM2008MRFVerifications.Resources.Strings;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DM2008Steel.DM2008MRFNode;
using Autodesk.REX.Framework;
using REX.DM2008MRFVerifications.Main.DM2008;
using ROHTMLLib;

namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
    public class SubControlNodesSelection : REXExtensionControl
    {
        /// <summary>
        /// Set in the constructor and cleared at the end of the first SetDialog, so the
        /// verification object and the grid columns are created only once and later calls do
        /// nothing.
        /// </summary>
        bool firstRun;

        public SubControlNodesSelection(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            firstRun = true;
        }

        internal Extension ThisMainExtension
        {
            get
            {
                return ((Extension)base.ThisExtension);
            }
        }

        public void SetDialog()
        {
            Data data = ((Extension)base.ThisExtension).Data;

            if (firstRun)
            {
                IREXProgress IProgress = base.ThisExtension.System.SystemBase.Tools.Progress;
                IProgress.Show(base.ThisExtension.GetWindowForParent());
                
                // Replaces any earlier verification object in the shared Data. It must be assigned
                // before the two calls below, because both read its GetMRFNodeList.
                data.mrfNodeVerification = new MRFNodeVerification(data.robotApp, data.slvCombinationsList, data.DirectionTolerance, data.schema,IProgress);

                // Columns must exist before any rows are added, because each row's values are
                // placed into the columns by position.
                AddDataGridViewColumns();
                AddDefiniedMRFNode();

                UpdateTotalMRFNodes();

                firstRun = false;
            }
        }

        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewMRFNodes);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFNodes);

            dataGridViewMRFNodes.Columns.Add("ColNodeNumber", Texts.Column_Node);
            dataGridViewMRFNodes.Columns.Add("ColNodeTopColumn", Texts.COLUMN_node_list_column_top);
            dataGridViewMRFNodes.Columns.Add("ColNodeBottomColumn", Texts.COLUMN_node_list_column_bottom);
            dataGridViewMRFNodes.Columns.Add("ColNodeBeamDirY", Texts.COLUMN_node_list_dir_y_beam);
            dataGridViewMRFNodes.Columns.Add("ColNodeBeamDirZ", Texts.COLUMN_node_list_dir_z_beam);

            DataGridViewColumn Column = null;
            // The first column (node number) gets COLUMNS_WIDTH_SMALL (100) and the other four get
            // COLUMNS_WIDTH_MEDIUM (120).
            for (int i = 0; i < dataGridViewMRFNodes.Columns.Count; i++)
            {
                Column = dataGridViewMRFNodes.Columns[i];
                DataGridFormatFunction.FormatColumns(Column, false);
                if (i == 0)
                {
                    Column.Width = GlobalCostants.COLUMNS_WIDTH_SMALL;
                }
                else
                {
                    Column.Width = GlobalCostants.COLUMNS_WIDTH_MEDIUM;
                }
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFNodes);
        }

        private void AddDefiniedMRFNode()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFNodes);

            foreach (MRFNode MRFNodeData in ThisMainExtension.Data.mrfNodeVerification.GetMRFNodeList)
            {
                // Each node gives exactly one row, and its values must follow the order of the
                // five columns added above.
                dataGridViewMRFNodes.Rows.Add(MRFNodeData.ToDataGridViewElementSelection());
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFNodes);
        }

        private void UpdateTotalMRFNodes()
        {
            Data data = ((Extension)base.ThisExtension).Data;

            // The count comes from the node list, not from the grid, but the two match because
            // AddDefiniedMRFNode adds one row per node.
            labelTotalNodes.Text = data.mrfNodeVerification.GetMRFNodeList.Count.ToString();
        }

        /// <summary>
        /// Disables the button while CheckMRFNodes runs with the SLV combinations, ductility class
        /// and number of division points from Data. It then marks the node results as updated and
        /// switches to layout "L10" before hiding the progress window.
        /// </summary>
        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            Data data = ((Extension)base.ThisExtension).Data;
             
            buttonCalculation.Enabled = false;

            data.FormDeactivated = false;

            IREXProgress IProgress = base.ThisExtension.System.SystemBase.Tools.Progress;
            IProgress.Show(base.ThisExtension.GetWindowForParent());
            data.mrfNodeVerification.CheckMRFNodes(data.slvCombinationsList, data.ductilicyClass, data.NumOfDivisionPoint, IProgress);
            data.NodesResultsUpdated = true;

            base.ThisExtension.Layout.SelectLayout("L10");

            IProgress.Hide();
            buttonCalculation.Enabled = true;
        }

        private void buttonSaveGroups_Click(object sender, EventArgs e)
        {
            Data data = ((Extension)base.ThisExtension).Data;

            buttonCalculation.Enabled = false;
            buttonSaveGroups.Enabled = false;

            data.FormDeactivated = false;

            IREXProgress IProgress = base.ThisExtension.System.SystemBase.Tools.Progress;
            IProgress.Show(base.ThisExtension.GetWindowForParent());
            // The checkbox state is passed as the overwrite flag, so the groups written to Robot
            // follow whatever the user has ticked when the button is clicked.
            data.mrfNodeVerification.AddGroups(data.robotApp, checkBoxOverwriteGroups.Checked, IProgress);

            buttonCalculation.Enabled = true;
            buttonSaveGroups.Enabled = true;
        }

        /// <summary>
        /// Builds a centred level-1 header and then a five-column table in a blockquote. Table row
        /// 1 holds the headers, and each grid row is copied cell by cell into the rows that follow.
        /// </summary>
        public void CreateNotes(ROHTMLLib.IXHTMLDocument Doc)
        {
            IXHTMLElement Bt = Doc.Body;

            Bt.AddHeader((short)1, Texts.Title_MRF_Nodes).AddAttribute("align", "center");
            Bt.AddLineBreak();

            ROHTMLLib.IXHTMLElement Elem = Bt.AddBlockquote("");
            ROHTMLLib.IXHTMLTable Table = Elem.AddTable();

            Table.Columns = 5;
            Table.AddRow();

            Table.get_Cell(1, 1).AddText(Texts.Column_Node);
            Table.get_Cell(1, 2).AddText(Texts.COLUMN_node_list_column_top);
            Table.get_Cell(1, 3).AddText(Texts.COLUMN_node_list_column_bottom);
            Table.get_Cell(1, 4).AddText(Texts.COLUMN_node_list_dir_y_beam);
            Table.get_Cell(1, 5).AddText(Texts.COLUMN_node_list_dir_z_beam);

            // Table cells are 1-based and row 1 is the header, so grid row n (0-based) goes to
            // table row n + 2; for example, the third grid row goes to row 4.
            int i = 2;
            foreach (DataGridViewRow Row in dataGridViewMRFNodes.Rows)
            {
                Table.AddRow();
                // ToString is called on each cell value. AllowUserToAddRows is false, so the grid
                // has no blank new row whose null values would reach this call.
                Table.get_Cell(i, 1).AddText(Row.Cells[0].Value.ToString());
                Table.get_Cell(i, 2).AddText(Row.Cells[1].Value.ToString());
                Table.get_Cell(i, 3).AddText(Row.Cells[2].Value.ToString());
                Table.get_Cell(i, 4).AddText(Row.Cells[3].Value.ToString());
                Table.get_Cell(i, 5).AddText(Row.Cells[4].Value.ToString());
                i++;
            }
            Table.AutoFormat(ROHTMLTableFormats.tfListNumbers3);
        }

        /// <summary>
        /// Disposes the designer component container only when called with disposing true, then
        /// always hands over to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components = null;
        private GroupBox groupBoxStatistics;
        private Label labelTotalNodes;
        private Label label3;
        private DataGridView dataGridViewMRFNodes;
        private Button buttonCalculation;
        private GroupBox groupBoxUserGroups;
        private CheckBox checkBoxOverwriteGroups;
        private Button buttonSaveGroups;

        /// <summary>
        /// Loads the text, size and position of each control from the resource file through
        /// ApplyResources. Layout is suspended while the controls are built and resumed at the end.
        /// The two Click handlers are attached here, so the buttons have no effect until this has
        /// run in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlNodesSelection));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            groupBoxStatistics = new System.Windows.Forms.GroupBox();
            labelTotalNodes = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            dataGridViewMRFNodes = new System.Windows.Forms.DataGridView();
            buttonCalculation = new System.Windows.Forms.Button();
            groupBoxUserGroups = new System.Windows.Forms.GroupBox();
            checkBoxOverwriteGroups = new System.Windows.Forms.CheckBox();
            buttonSaveGroups = new System.Windows.Forms.Button();
            groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewMRFNodes).BeginInit();
            groupBoxUserGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStatistics
            // 
            groupBoxStatistics.AccessibleDescription = null;
            groupBoxStatistics.AccessibleName = null;
            resources.ApplyResources(groupBoxStatistics, "groupBoxStatistics");
            groupBoxStatistics.BackgroundImage = null;
            groupBoxStatistics.Controls.Add(this.labelTotalNodes);
            groupBoxStatistics.Controls.Add(this.label3);
            groupBoxStatistics.Font = null;
            groupBoxStatistics.Name = "groupBoxStatistics";
            groupBoxStatistics.TabStop = false;
            // 
            // labelTotalNodes
            // 
            this.labelTotalNodes.AccessibleDescription = null;
            this.labelTotalNodes.AccessibleName = null;
            resources.ApplyResources(this.labelTotalNodes, "labelTotalNodes");
            this.labelTotalNodes.Font = null;
            this.labelTotalNodes.Name = "labelTotalNodes";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // dataGridViewMRFNodes
            // 
            this.dataGridViewMRFNodes.AccessibleDescription = null;
            this.dataGridViewMRFNodes.AccessibleName = null;
            this.dataGridViewMRFNodes.AllowUserToAddRows = false;
            this.dataGridViewMRFNodes.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewMRFNodes, "dataGridViewMRFNodes");
            this.dataGridViewMRFNodes.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMRFNodes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMRFNodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMRFNodes.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMRFNodes.Font = null;
            this.dataGridViewMRFNodes.Name = "dataGridViewMRFNodes";
            this.dataGridViewMRFNodes.RowHeadersVisible = false;
            this.dataGridViewMRFNodes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMRFNodes.RowTemplate.Height = 24;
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
            // groupBoxUserGroups
            // 
            groupBoxUserGroups.AccessibleDescription = null;
            groupBoxUserGroups.AccessibleName = null;
            resources.ApplyResources(groupBoxUserGroups, "groupBoxUserGroups");
            groupBoxUserGroups.BackgroundImage = null;
            groupBoxUserGroups.Controls.Add(checkBoxOverwriteGroups);
            groupBoxUserGroups.Controls.Add(buttonSaveGroups);
            groupBoxUserGroups.Font = null;
            groupBoxUserGroups.Name = "groupBoxUserGroups";
            groupBoxUserGroups.TabStop = false;
            // 
            // checkBoxOverwriteGroups
            // 
            checkBoxOverwriteGroups.AccessibleDescription = null;
            checkBoxOverwriteGroups.AccessibleName = null;
            resources.ApplyResources(checkBoxOverwriteGroups, "checkBoxOverwriteGroups");
            checkBoxOverwriteGroups.BackgroundImage = null;
            checkBoxOverwriteGroups.Font = null;
            checkBoxOverwriteGroups.Name = "checkBoxOverwriteGroups";
            checkBoxOverwriteGroups.UseVisualStyleBackColor = true;
            // 
            // buttonSaveGroups
            // 
            buttonSaveGroups.AccessibleDescription = null;
            buttonSaveGroups.AccessibleName = null;
            resources.ApplyResources(buttonSaveGroups, "buttonSaveGroups");
            buttonSaveGroups.BackgroundImage = null;
            buttonSaveGroups.Font = null;
            buttonSaveGroups.Name = "buttonSaveGroups";
            buttonSaveGroups.UseVisualStyleBackColor = true;
            buttonSaveGroups.Click += new System.EventHandler(buttonSaveGroups_Click);
            // 
            // SubControlNodesSelection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(groupBoxUserGroups);
            this.Controls.Add(this.buttonCalculation);
            this.Controls.Add(groupBoxStatistics);
            this.Controls.Add(this.dataGridViewMRFNodes);
            this.Font = null;
            this.Name = "SubControlNodesSelection";
            groupBoxStatistics.ResumeLayout(false);
            groupBoxStatistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewMRFNodes).EndInit();
            groupBoxUserGroups.ResumeLayout(false);
            groupBoxUserGroups.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
