/*
 * Lists the bracing columns found in the Robot model in a grid, lets the user tick which ones to
 * verify, and writes the ticked ones into an HTML note. SetDialog builds the verification set
 * once, when it is still null, and fills the grid in the same order as its ElementList, so row i
 * and ElementList[i] describe the same element and most handlers rely on that. A tick can change
 * through the All and None buttons, the bar-number box or a checkbox edit. Each path sets
 * ToBeChecked on the element and clears columnResultsUpdated. Selecting rows copies their bar
 * numbers into the box, and AddCancelElement parses that text back.
 */
using Autodesk.REX.Framework;
using DM2008Steel;
using DM2008Steel.DM2008ConcentricBracingFrames;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008GenericBar.BarEnums;
using DM2008Steel.DM2008SLVCombinations.SLV;
using REX.Common;
using RobotOM;
using ROHTMLLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    public partial class SubControlColumnSelection : REXExtensionControl
    {           



        #region Constructor
        /// <summary>
        /// The grid stays empty here; columns and rows are added only by SetDialog.
        /// </summary>
        public SubControlColumnSelection(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }
        #endregion



        #region *** USER METHODS ***
        /// <summary>
        /// Casts the base extension to this module's Extension type; the cast throws if the host
        /// extension is of another type.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        /// <summary>
        /// The bar box is refilled from a fresh Robot bar selection on every call. The grid is
        /// built only while columnVerifications is null, so later calls keep the rows and the
        /// user's ticks.
        /// </summary>
        public void SetDialog()
        { 
            Data d = ((Extension)ThisExtension).Data;

            RobotSelection iSelection = d.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            rexEditBoxBarList.Text = iSelection.ToText();

            if (d.columnVerifications == null)
            {
                IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(ThisExtension.GetWindowForParent());

                // Only the CBracingColumnElement type is requested, so the grid shows bracing
                // columns and no other elements.
                List<DM2008SteelElementType> columnType = new List<DM2008SteelElementType>();
                columnType.Add(DM2008SteelElementType.CBracingColumnElement);
                d.columnVerifications = new DM2008ConcentricElementVerifications(d.robotApp, columnType, d.slvCombinationsList, progress);

                //do datagridview
                AddDataGridViewColumns();
                // Rows must be added after the columns, because each row array is laid out in the
                // column order set by AddDataGridViewColumns.
                AddDefiniedColumns();
                UpdateLabelCombinationsCount();
                UpdateLabelBeamsCount();

                progress.Hide();

                d.FormDeactivated = false;
            } 
        }

        /// <summary>
        /// Column order is fixed and is used by index elsewhere: 0 holds the tick, 2 the element
        /// number that FindAssociateIndex matches, and CreateNotes reads cells 1 to 5.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewColumns);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewColumns);


            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
            checkBoxColumn.HeaderText = Resources.Strings.Texts.COLUMN_element_check;
            checkBoxColumn.Name = "ColElementCheck";
            checkBoxColumn.Width = 90;
            dataGridViewColumns.Columns.Add(checkBoxColumn);

            dataGridViewColumns.Columns.Add("ColElementStorey", Resources.Strings.Texts.COLUMN_element_storey);
            dataGridViewColumns.Columns.Add("ColElementNum", Resources.Strings.Texts.COLUMN_element_num);
            dataGridViewColumns.Columns.Add("ColElementSection", Resources.Strings.Texts.COLUMN_element_section);
            dataGridViewColumns.Columns.Add("ColElementMaterial", Resources.Strings.Texts.COLUMN_element_material);
            dataGridViewColumns.Columns.Add("ColElementMaterialOverstrength", Resources.Strings.Texts.COLUMN_element_material_overstrength);
            

            for (int index = 0; index < dataGridViewColumns.Columns.Count; index++) // First column text will be hyperlinked
            {
                DataGridViewColumn column = dataGridViewColumns.Columns[index];

                DataGridFormatFunction.FormatColumns(column, (index == 0));
                column.Width = 90;
            }
            // Fill mode applies while the widths are set; turning it off and then calling
            // AutoResizeColumns fits the widths to their content once.
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewColumns);
            dataGridViewColumns.AutoResizeColumns();
        }

        /// <summary>
        /// Each element builds its own row through ToDataGridViewElementSelection with the
        /// extension's units, and rows are added in ElementList order to keep row and element
        /// indexes aligned.
        /// </summary>
        private void AddDefiniedColumns()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewColumns);

            foreach (DM2008ConcentricBracingElement col in ((Extension)ThisExtension).Data.columnVerifications.ElementList)
            {
                object[] objects = col.ToDataGridViewElementSelection(((REX.DM2008ConcentricBracings.Extension)this.ThisExtension).Units);                    
                dataGridViewColumns.Rows.Add(objects);
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewColumns);

        }

        private void UpdateLabelCombinationsCount()
        {
            Data da = ((Extension)ThisExtension).Data;
            // The cast throws if slvCombinationsList is not a List of SLVCombination. The total
            // count and the selected count are shown side by side.
            int countCombinations = ((List<SLVCombination>)da.slvCombinationsList).Count;
            this.labelSLVCombinations.Text = countCombinations.ToString();
            this.labelSLVCombinationsSelected.Text = da.TotalSelectedSLVCombination.ToString();
        }

        private void UpdateLabelBeamsCount()
        {
            int num = ((Extension)this.ThisExtension).Data.columnVerifications.ElementCount;
            this.labelTotalColumns.Text = num.ToString();
        }
        #endregion

        #region ***GUI Main***

        /// <summary>
        /// The row counter doubles as the ElementList index, so this assumes one row per element in
        /// the same order. Writing Cells[0] also raises CellValueChanged, which sets the same flag
        /// again.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            Data da = ((Extension)this.ThisExtension).Data;
            int index = 0;
            foreach (DataGridViewRow dataGridViewRow in this.dataGridViewColumns.Rows)
            {
                dataGridViewRow.Cells[0].Value = true;
                da.columnVerifications.ElementList[index].ToBeChecked = true;
                ++index;
            }
            da.columnResultsUpdated = false;
        }

        private void buttonNone_Click(object sender, EventArgs e)
        {
            Data da = ((Extension)this.ThisExtension).Data;
            int index = 0;
            foreach (DataGridViewRow dataGridViewRow in this.dataGridViewColumns.Rows)
            {
                dataGridViewRow.Cells[0].Value = false;
                da.columnVerifications.ElementList[index].ToBeChecked = false;
                ++index;
            }
            da.columnResultsUpdated = false;
        }

        private void buttonCheckSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        private void buttonUnCheckSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }

        /// <summary>
        /// Matches the number cell (column 2) against each element's Definition. The first match
        /// wins, and -1 is returned when nothing matches.
        /// </summary>
        private int FindAssociateIndex(DataGridViewRow row)
        {
            Data da = ((Extension)this.ThisExtension).Data;
            int index1 = 0;
            string definition = (string)row.Cells[2].Value;
            foreach (DM2008ConcentricBracingElement column in da.columnVerifications.ElementList)
            {
                if (column.Definition == definition)
                    return index1;
                ++index1;
            }
            return -1;
        }

        /// <summary>
        /// A checkbox cell normally commits its value only when the cell is left. Committing at
        /// once makes CellValueChanged fire on the click itself.
        /// </summary>
        private void dataGridViewColumns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewColumns.CurrentCell is DataGridViewCheckBoxCell)
                this.dataGridViewColumns.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Finds the element by its number text rather than by row index, then copies the tick
        /// state into ToBeChecked.
        /// </summary>
        private void dataGridViewColumns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Data da = ((Extension)this.ThisExtension).Data;
            DataGridViewRow row = this.dataGridViewColumns.Rows[e.RowIndex];
            // Mono raises the event while Rows.Add fills the row, before the number cell is set.
            if (row.Cells[2].Value == null) return;
            int index = this.FindAssociateIndex(row);
            // The tick in column 0 is read whichever column raised the event.
            if ((bool)((DataGridViewCheckBoxCell)row.Cells[0]).Value)
                da.columnVerifications.ElementList[index].ToBeChecked = true;
            else
                da.columnVerifications.ElementList[index].ToBeChecked = false;
            da.columnResultsUpdated = false;
        }

        private void buttonAddByBars_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        /// <summary>
        /// The focus check ignores selection changes the user did not make in the grid, such as
        /// those during filling. Each selected row index is used directly as an ElementList index
        /// to get the bar number.
        /// </summary>
        private void dataGridViewColumns_SelectionChanged(object sender, EventArgs e)
        {
            if (!this.dataGridViewColumns.Focused)
                return;
            Data da = ((Extension)this.ThisExtension).Data;
            RobotSelection iSelection = da.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            foreach (DataGridViewRow selectedRow in this.dataGridViewColumns.SelectedRows)
            {
                if (selectedRow.Index >= 0)
                    iSelection.AddText(da.columnVerifications.ElementList[selectedRow.Index].BarNumber.ToString());
            }
            this.rexEditBoxBarList.Text = iSelection.ToText();
        }

        /// <summary>
        /// The box text is parsed by a Robot selection, whose Get is 1-based, hence index3 + 1.
        /// Bars that are not columns give -1 and are skipped: if the text names bars 3 and 7 and
        /// only bar 7 is a column, only bar 7's row changes.
        /// </summary>
        private void AddCancelElement(bool add)
        {
            Data da = ((Extension)this.ThisExtension).Data;
            RobotSelection iSelection = da.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            iSelection.FromText(this.rexEditBoxBarList.Text);
            int index1 = 1;
            int index2 = 0;
            for (int index3 = 0; index3 < iSelection.Count; ++index3)
            {
                index1 = iSelection.Get(index3 + 1);
                index2 = this.FindBarAssociatedIndex(index1);
                if (index2 != -1)
                {
                    ((Extension)this.ThisExtension).Data.columnVerifications.ElementList[index2].ToBeChecked = add;
                    // The element index is reused as the row index, which holds only while rows
                    // follow ElementList order.
                    this.dataGridViewColumns.Rows[index2].Cells[0].Value = add;
                }
            }
            da.columnResultsUpdated = false;
        }

        /// <summary>
        /// Linear search by bar number; it returns the first match, or -1 when the bar is not among
        /// the columns.
        /// </summary>
        private int FindBarAssociatedIndex(int barNumber)
        {
            int index = 0;
            foreach (DM2008ConcentricBracingElement column in ((Extension)this.ThisExtension).Data.columnVerifications.ElementList)
            {
                if (column.BarNumber == barNumber)
                    return index;
                ++index;
            }
            return -1;
        }

        private void buttonRemoveByBars_Click(object sender, EventArgs e)
        {
            this.AddCancelElement(false);
        }
        #endregion



        #region Notes

        /// <summary>
        /// Writes a centred title, then a five-column table whose first row holds the headers.
        /// After that comes one row per ticked element, with its text taken from grid cells 1 to 5.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement iElement = Doc.Body;
            IXHTMLElement iHead = iElement.AddHeader(1, Resources.Strings.Texts.Title_CBF_Columns);
            iHead.AddAttribute("align", "center");
            iElement.AddLineBreak();

            IXHTMLTable iTSel = iElement.AddBlockquote("").AddTable();
            iTSel.Columns = 5;
            iTSel.AddRow();
            // get_Cell counts both row and column from 1, so headers go in row 1 and data starts
            // at row 2.
            iTSel.get_Cell(1, 1).AddText(Resources.Strings.Texts.COLUMN_element_storey);
            iTSel.get_Cell(1, 2).AddText(Resources.Strings.Texts.COLUMN_element_num);
            iTSel.get_Cell(1, 3).AddText(Resources.Strings.Texts.COLUMN_element_section);
            iTSel.get_Cell(1, 4).AddText(Resources.Strings.Texts.COLUMN_element_material);
            iTSel.get_Cell(1, 5).AddText(Resources.Strings.Texts.COLUMN_element_material_overstrength);


            Data dt = ((Extension)ThisExtension).Data;
            // r advances only for ticked elements while i advances for every row. If elements 0
            // and 2 are ticked, they land in table rows 2 and 3.
            int r = 2;
            int i = 0;
            foreach (DataGridViewRow row in dataGridViewColumns.Rows)
            {
                // The tick is read from ElementList[i] rather than from the grid cell, again
                // relying on rows and elements sharing an index.
                if (dt.columnVerifications.ElementList[i].ToBeChecked)
                {
                    iTSel.AddRow();
                    iTSel.get_Cell(r, 1).AddText(row.Cells[1].Value.ToString());
                    iTSel.get_Cell(r, 2).AddText(row.Cells[2].Value.ToString());
                    iTSel.get_Cell(r, 3).AddText(row.Cells[3].Value.ToString());
                    iTSel.get_Cell(r, 4).AddText(row.Cells[4].Value.ToString());
                    iTSel.get_Cell(r, 5).AddText(row.Cells[5].Value.ToString());
                    r++;
                }
                i++;
            }

            iTSel.AutoFormat((ROHTMLTableFormats)513);
        }

        #endregion
    }
}
