/*
 * Applies one fixed visual style to WinForms DataGridView controls and their columns.
 * FormatDataGridView sets grid-wide options and FormatColumns styles each column.
 * SetAutoSizeModeFill sizes columns to the cells on screen. SetAutoSizeModeNone fits the columns
 * to their content once and then fixes those widths so the user can resize them.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class DataGridFormatFunction
    {

        public static void FormatDataGridView(DataGridView dataGridView)
        {
            // Visual styles must be off, or the header colour and font set in FormatColumns are
            // ignored when headers are drawn.
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.BackgroundColor = SystemColors.Control;

            dataGridView.RowHeadersVisible = false;
            dataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

            // Header height starts at 35 pixels. EnableResizing above lets the user drag it to
            // another height.
            dataGridView.ColumnHeadersHeight = 35;

            dataGridView.AllowUserToOrderColumns = false;
            dataGridView.AllowUserToResizeRows = true;
            dataGridView.AllowUserToResizeColumns = true;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.BorderStyle = BorderStyle.FixedSingle;
            dataGridView.RowTemplate.Height = 22;
            dataGridView.RowTemplate.MinimumHeight = 16;
        }

        public static void SetAutoSizeModeNone(DataGridView dataGridView)
        {
            // Auto-resizing first makes each Width match the content. The loop saves that width,
            // switches the column to None and writes the width back, so the fitted size is kept as
            // a fixed, resizable width.
            dataGridView.AutoResizeColumns();
            int width = 0;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                width = column.Width;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                column.Width = width;
                column.Resizable = DataGridViewTriState.True;
            }
            dataGridView.AllowUserToResizeColumns = true;
            dataGridView.AutoSize = false;
        }

        public static void SetAutoSizeModeFill(DataGridView dataGridView)
        {
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridView.AutoResizeColumns();
        }

        public static void FormatColumns(DataGridViewColumn column, bool isACheckBox)
        {
            column.HeaderCell.Style.BackColor = Color.Silver;
            column.HeaderCell.Style.Font = new Font("Arial", 8, FontStyle.Bold);
            column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The first column is styled as a label column: silver, bold and centred. Other
            // columns are white and regular weight, with text right-aligned and check boxes
            // centred.
            if (column.Index != 0)
            {
                column.CellTemplate.Style.BackColor = Color.White;
                if (!isACheckBox)
                {
                    column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                column.CellTemplate.Style.Font = new Font("Arial", 8, FontStyle.Regular);
            }
            else
            {
                column.CellTemplate.Style.BackColor = Color.Silver;
                column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.CellTemplate.Style.Font = new Font("Arial", 8, FontStyle.Bold);
            }
            // Only check-box columns stay editable; all others are set read-only.
            if (!isACheckBox)
            {
                column.ReadOnly = true;
            }
            column.MinimumWidth = 50;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }


}
