/*
 * Shows the moment-resisting-frame columns of the Robot model in a grid and lets the user choose
 * which ones will be verified. SetDialog creates the shared verification object in Data when there
 * is none yet. On its first call it also fills the count labels, the grid columns and one row per
 * column. The buttons, checkbox edits and bar-list box all write ToBeChecked into GetMRFColumnList
 * and clear ColumnsResultsUpdated, mostly by matching grid row i to list item i. CreateNotes
 * writes the checked columns into an HTML report table.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using REX.DM2008MRFVerifications.Resources.Strings;
using DM2008Steel.DM2008MRFColumns;
using DM2008Steel.DM2008GlobalFunctions;
using ROHTMLLib;

namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
    public class SubControlColumnSelection : REXExtensionControl
    {
        /// <summary>
        /// Set in the constructor and cleared after SetDialog first fills the grid, so later
        /// SetDialog calls do not add the grid columns and rows a second time.
        /// </summary>
        bool firstRun;

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlColumnSelection));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.groupBoxStatistics = new System.Windows.Forms.GroupBox();
            this.labelSelectedSeismicCombination = new System.Windows.Forms.Label();
            this.labelSLVCombinations = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelTotalColumns = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonUncheckAll = new System.Windows.Forms.Button();
            this.buttonNone = new System.Windows.Forms.Button();
            this.buttonCheckSelected = new System.Windows.Forms.Button();
            this.buttonAll = new System.Windows.Forms.Button();
            this.rexEditBoxBarList = new REX.Controls.Forms.REXEditBox();
            this.dataGridViewMRFColumns = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxStatistics.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewMRFColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Controls.Add(this.labelSelectedSeismicCombination);
            this.groupBoxStatistics.Controls.Add(this.labelSLVCombinations);
            this.groupBoxStatistics.Controls.Add(this.label4);
            this.groupBoxStatistics.Controls.Add(this.labelTotalColumns);
            this.groupBoxStatistics.Controls.Add(this.label3);
            this.groupBoxStatistics.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBoxStatistics, "groupBoxStatistics");
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.TabStop = false;
            // 
            // labelSelectedSeismicCombination
            // 
            resources.ApplyResources(this.labelSelectedSeismicCombination, "labelSelectedSeismicCombination");
            this.labelSelectedSeismicCombination.Name = "labelSelectedSeismicCombination";
            // 
            // labelSLVCombinations
            // 
            resources.ApplyResources(this.labelSLVCombinations, "labelSLVCombinations");
            this.labelSLVCombinations.Name = "labelSLVCombinations";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // buttonUncheckAll
            // 
            resources.ApplyResources(this.buttonUncheckAll, "buttonUncheckAll");
            this.buttonUncheckAll.Name = "buttonUncheckAll";
            this.buttonUncheckAll.UseVisualStyleBackColor = true;
            this.buttonUncheckAll.Click += new System.EventHandler(this.buttonUncheckAll_Click);
            // 
            // buttonNone
            // 
            resources.ApplyResources(this.buttonNone, "buttonNone");
            this.buttonNone.Name = "buttonNone";
            this.buttonNone.UseVisualStyleBackColor = true;
            this.buttonNone.Click += new System.EventHandler(this.buttonNone_Click);
            // 
            // buttonCheckSelected
            // 
            resources.ApplyResources(this.buttonCheckSelected, "buttonCheckSelected");
            this.buttonCheckSelected.Name = "buttonCheckSelected";
            this.buttonCheckSelected.UseVisualStyleBackColor = true;
            this.buttonCheckSelected.Click += new System.EventHandler(this.buttonCheckSelected_Click);
            // 
            // buttonAll
            // 
            resources.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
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
            this.rexEditBoxBarList.DataType = REX.Controls.Common.EControlType.Text;
            this.rexEditBoxBarList.Epsilon = 0D;
            this.rexEditBoxBarList.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxBarList, "rexEditBoxBarList");
            this.rexEditBoxBarList.MaxTokens = 0;
            this.rexEditBoxBarList.MinTokens = 0;
            this.rexEditBoxBarList.Name = "rexEditBoxBarList";
            this.rexEditBoxBarList.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.rexEditBoxBarList.OriginalTextOnEnter = false;
            this.rexEditBoxBarList.RangeMax = 0D;
            this.rexEditBoxBarList.RangeMin = 0D;
            this.rexEditBoxBarList.RememberCorrect = false;
            this.rexEditBoxBarList.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.rexEditBoxBarList.RoundingIncrement = 1E-08D;
            this.rexEditBoxBarList.Separator = ".";
            //
            // dataGridViewMRFColumns
            //
            this.dataGridViewMRFColumns.AllowUserToAddRows = false;
            this.dataGridViewMRFColumns.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMRFColumns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMRFColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMRFColumns.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewMRFColumns, "dataGridViewMRFColumns");
            this.dataGridViewMRFColumns.Name = "dataGridViewMRFColumns";
            this.dataGridViewMRFColumns.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMRFColumns.RowTemplate.Height = 24;
            this.dataGridViewMRFColumns.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMRFColumns_CellValueChanged);
            this.dataGridViewMRFColumns.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewMRFColumns_CurrentCellDirtyStateChanged);
            this.dataGridViewMRFColumns.SelectionChanged += new System.EventHandler(this.dataGridViewMRFColumns_SelectionChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // SubControlColumnSelection
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxStatistics);
            this.Controls.Add(this.buttonUncheckAll);
            this.Controls.Add(this.buttonNone);
            this.Controls.Add(this.buttonCheckSelected);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.rexEditBoxBarList);
            this.Controls.Add(this.dataGridViewMRFColumns);
            this.Name = "SubControlColumnSelection";
            this.groupBoxStatistics.ResumeLayout(false);
            this.groupBoxStatistics.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewMRFColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBoxStatistics;
        private System.Windows.Forms.Label labelSLVCombinations;
        private System.Windows.Forms.Label labelTotalColumns;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonUncheckAll;
        private System.Windows.Forms.Button buttonNone;
        private System.Windows.Forms.Button buttonCheckSelected;
        private System.Windows.Forms.Button buttonAll;
        private REX.Controls.Forms.REXEditBox rexEditBoxBarList;
        private System.Windows.Forms.DataGridView dataGridViewMRFColumns;
        private System.Windows.Forms.Label labelSelectedSeismicCombination;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        #endregion
    
        internal new Extension ThisMainExtension => (Extension)ThisExtension;

        #region Constructor & initial settings
        public SubControlColumnSelection(REX.Common.REXExtension Ext): base(Ext)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            firstRun = true;

        }

        public void SetDialog()
        {
            Data data = ((Extension)ThisExtension).Data;
            // The verification object is kept in Data and built only once, with a progress window
            // shown over the parent. Every handler below reads GetMRFColumnList from it, so
            // SetDialog must run before any of them.
            if (data.mrfColumnsVerification == null)
            {
                IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(ThisExtension.GetWindowForParent());
                data.mrfColumnsVerification = new DM2008Steel.DM2008MomentResistingFrames.MRFColumnVerification(data.robotApp,
                                                                                                    data.slvCombinationsList, 
                                                                                                    data.schema,
                                                                                                    data.messageManager,
                                                                                                    progress);
            }

            // AddDataGridViewColumns must run before AddDefiniedMRFColumn, because the rows need
            // the four columns to exist. Both label updates read the verification object created
            // above.
            if (firstRun)
            {
                UpdateTotalMRFColumns();
                UpdateSLVCombinationsCount();
                AddDataGridViewColumns();
                AddDefiniedMRFColumn();
                firstRun = false;
            }
            
        }

        void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewMRFColumns);

            // Cell positions used throughout the class: 0 is this checkbox, 1 the element number,
            // 2 the section and 3 the material.
            dataGridViewMRFColumns.Columns.Add(new DataGridViewCheckBoxColumn() { HeaderText = Texts.COLUMN_element_selected });

            dataGridViewMRFColumns.Columns.Add("ColBeamNum", Texts.COLUMN_element_num);
            dataGridViewMRFColumns.Columns.Add("ColBeamElementType", Texts.COLUMN_element_section);
            dataGridViewMRFColumns.Columns.Add("ColBeamMaterial", Texts.COLUMN_element_material);

            // Format each column
            DataGridViewColumn actualColumn = null;
            for (int colNum = 0; colNum < dataGridViewMRFColumns.Columns.Count; colNum++)
            {
                actualColumn = dataGridViewMRFColumns.Columns[colNum];
                DataGridFormatFunction.FormatColumns(actualColumn, colNum == 0);
                // The checkbox column is 100 wide and the three text columns are 120 each.
                if (colNum == 0) actualColumn.Width = 100;
                else actualColumn.Width = 120;
            }

            
        }

        void AddDefiniedMRFColumn()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFColumns);

            // Rows are added in list order, so grid row i stands for list item i. The select-all,
            // bar-list and report code all rely on that.
            foreach (DM2008Steel.DM2008MRFColumns.MRFColumn mrfColumn in ((Extension)ThisExtension).Data.mrfColumnsVerification.GetMRFColumnList)
            {
                dataGridViewMRFColumns.Rows.Add(mrfColumn.ToDataGridViewElementSelection());
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFColumns);
        }

        void UpdateTotalMRFColumns()
        {
            Data data = ((Extension)ThisExtension).Data;
            labelTotalColumns.Text = data.mrfColumnsVerification.GetMRFColumnList.Count.ToString();
        }

        void UpdateSLVCombinationsCount()
        {
            Data data = ((Extension)ThisExtension).Data;
            labelSLVCombinations.Text = data.slvCombinationsList.Count.ToString();
            // The first label shows how many SLV combinations are in the list. The second shows
            // Data's totalSeismicCombinations value, which is not derived from that list.
            labelSelectedSeismicCombination.Text = data.totalSeismicCombinations.ToString();
        }

        #endregion

        #region Functions
        /// <summary>
        /// Walks the rows and the list together with one counter, so the grid and list must have
        /// the same order and count. Setting each cell also raises CellValueChanged, whose handler
        /// likewise clears NodesResultsUpdated.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;
            foreach (DataGridViewRow row in dataGridViewMRFColumns.Rows)
            {
                row.Cells[0].Value = true;
                data.mrfColumnsVerification.GetMRFColumnList[index].ToBeChecked = true;
                index++;
            }
            data.ColumnsResultsUpdated = false;
        }

        private void buttonNone_Click(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;
            foreach (DataGridViewRow row in dataGridViewMRFColumns.Rows)
            {
                row.Cells[0].Value = false;
                data.mrfColumnsVerification.GetMRFColumnList[index].ToBeChecked = false;
                index++;
            }
            data.ColumnsResultsUpdated = false;
        }

        /// <summary>
        /// Checks only the bars written in the edit box, not the rows highlighted in the grid.
        /// </summary>
        private void buttonCheckSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        /// <summary>
        /// Despite the name, this clears only the bars listed in the edit box, not every row.
        /// </summary>
        private void buttonUncheckAll_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }

        private void dataGridViewMRFColumns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            DataGridViewRow row;

            // Raised for any cell in the row, and also when code sets a cell, as the buttons and
            // AddCancelElement do.
            row = dataGridViewMRFColumns.Rows[e.RowIndex];
            // Mono raises the event while Rows.Add fills the row, before the number cell is set.
            if (row.Cells[1].Value == null) return;
            // Finds the list item by matching the number cell's text to the item's Definition, not
            // by row position.
            int associateIndex = FindAssociateIndex(row);

            // Copies the row's checkbox state to ToBeChecked, whichever cell of the row changed.
            if ((bool)((DataGridViewCheckBoxCell)row.Cells[0]).Value)
            {
                data.mrfColumnsVerification.GetMRFColumnList[associateIndex].ToBeChecked = true;
            }
            else
            {
                data.mrfColumnsVerification.GetMRFColumnList[associateIndex].ToBeChecked = false;
            }

            data.ColumnsResultsUpdated = false;
            // Nodes are going to be updated return to false
            data.NodesResultsUpdated = false;

        }

        private void dataGridViewMRFColumns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox click otherwise stays uncommitted until the cell loses focus. Committing
            // here makes CellValueChanged fire on every click, so the list stays in step with what
            // is shown.
            if (dataGridViewMRFColumns.CurrentCell is DataGridViewCheckBoxCell)
            {
                dataGridViewMRFColumns.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }

        /// <summary>
        /// Fills the edit box with the selected rows' bar numbers, so the check and uncheck buttons
        /// then act on those bars.
        /// </summary>
        private void dataGridViewMRFColumns_SelectionChanged(object sender, EventArgs e)
        {
            // Avoid crash when function is called by another function
            if (dataGridViewMRFColumns.Focused)
            {
                Data data = ((Extension)ThisExtension).Data;
                // The Robot selection object turns the bar numbers into Robot's bar-list text
                // through ToText.
                RobotSelection mySelection = ((IRobotApplication)data.robotApp).Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (DataGridViewRow row in dataGridViewMRFColumns.SelectedRows)
                {
                    // Rows with no position, index -1, are skipped. The rest index the list by row
                    // position.
                    if (row.Index >= 0)
                        mySelection.AddText(data.mrfColumnsVerification.GetMRFColumnList[row.Index].BarNumber.ToString());
                }
                rexEditBoxBarList.Text = mySelection.ToText();
            }
        }

        // Support function
        int FindAssociateIndex(DataGridViewRow row)
        {
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;
            // Linear search that returns the first item whose Definition equals the number cell's
            // text, or -1 when none matches.
            string definition = row.Cells[1].Value.ToString();
            // Get associate index in mrf columns list
            foreach (DM2008Steel.DM2008MRFColumns.MRFColumn col in data.mrfColumnsVerification.GetMRFColumnList)
            {
                if (col.Definition == definition) return index;
                index++;
            }
            return -1;
        }

        int FindAssociateIndex(int barNumber)
        {
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;
            // Get associate index in mrf columns list
            foreach (DM2008Steel.DM2008MRFColumns.MRFColumn col in data.mrfColumnsVerification.GetMRFColumnList)
            {
                // Returns the first list position holding this bar number, or -1 when the bar is
                // not an MRF column.
                if (col.BarNumber == barNumber) return index;
                index++;
            }
            return -1;
        }

        void AddCancelElement(bool add)
        {
            Data data = ((Extension)ThisExtension).Data;
            // The edit box text is parsed by Robot's own bar-list syntax through FromText. Bars
            // that are not MRF columns are then skipped.
            RobotSelection mySelection = ((IRobotApplication)data.robotApp).Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            mySelection.FromText(rexEditBoxBarList.Text);

            int barNumber = 1;
            int associateIndex = 0;
            for(int barIndex =0; barIndex < mySelection.Count; barIndex++ )
            {
                // Robot selection items are read at 1-based positions, so loop index 0 reads item
                // 1 and the last read is item Count.
                barNumber = mySelection.Get(barIndex + 1);
                associateIndex = FindAssociateIndex(barNumber);
                if (associateIndex != -1)
                {
                    data.mrfColumnsVerification.GetMRFColumnList[associateIndex].ToBeChecked = add;
                    // The grid row is addressed by list index, which relies on rows having been
                    // added in list order. This assignment also raises CellValueChanged.
                    dataGridViewMRFColumns.Rows[associateIndex].Cells[0].Value = add;
                }
            }

            data.ColumnsResultsUpdated = false;
        }


        /// <summary>
        /// Builds a three-column table. Row 1 is the header, and each checked column adds the next
        /// row.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement docBody = Doc.Body;
            (docBody.AddHeader(1, Texts.Title_MRF_Columns)).AddAttribute("align", "center");
            docBody.AddLineBreak();
            IXHTMLTable table = docBody.AddBlockquote("").AddTable();
            table.Columns = 3;
            table.AddRow();
            table.get_Cell(1, 1).AddText(Texts.COLUMN_element_num);
            table.get_Cell(1, 2).AddText(Texts.COLUMN_element_section);
            table.get_Cell(1, 3).AddText(Texts.COLUMN_element_material);

            Data data = ((Extension)ThisExtension).Data;
            // Table rows are numbered from 1 and row 1 is the header, so data rows start at 2. For
            // example, with three columns where the second is unchecked, the table gets rows 2 and
            // 3 for the first and third columns.
            int rowIndex = 2;
            int mrfColumnIndex = 0;
            foreach (DataGridViewRow row in dataGridViewMRFColumns.Rows)
            {
                // The checked flag comes from the list while the texts come from grid cells 1 to 3
                // at the same position, so both must be in step.
                if (data.mrfColumnsVerification.GetMRFColumnList[mrfColumnIndex].ToBeChecked)
                {
                    table.AddRow();
                    table.get_Cell(rowIndex, 1).AddText(row.Cells[1].Value.ToString());
                    table.get_Cell(rowIndex, 2).AddText(row.Cells[2].Value.ToString());
                    table.get_Cell(rowIndex, 3).AddText(row.Cells[3].Value.ToString());
                    rowIndex++;
                }
                mrfColumnIndex++;
            }

            // Formatting is applied after all rows are added so that it covers the whole table.
            table.AutoFormat(ROHTMLTableFormats.AllBorders | ROHTMLTableFormats.Column_ColorBorderAlternate);

        }

        #endregion
    }
}
