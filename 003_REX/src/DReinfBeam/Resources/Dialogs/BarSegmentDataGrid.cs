using System;

namespace REX.DReinfBeam.Resources.Dialogs
{
    /// <summary>
    /// Specialized handling of hidden columns is needed for the data grid.
    /// Specifically, hidden columns should not be selectable.
    /// </summary>
    internal class BarSegmentDataGrid : System.Windows.Forms.DataGridView
    {
        #region Overrides
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnTabIndexChanged(System.EventArgs e)
        {
            base.OnTabIndexChanged(e);
        }

        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnTabStopChanged(System.EventArgs e)
        {
            base.OnTabStopChanged(e);
        }

        /// <param name="columnIndex">The zero-based index of the column to select.</param>
        /// <param name="rowIndex">The zero-based index of the row to select.</param>
        /// <param name="setAnchorCellAddress">true to set the selection anchor cell address; otherwise, false.</param>
        /// <param name="validateCurrentCell">true if the current cell should be validated and committed; otherwise, false.</param>
        /// <param name="throughMouseClick">true if the current cell is being set as a result of a mouse click; otherwise, false.</param>
        /// <returns>true if the current cell is successfully set; otherwise, false.</returns>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex,
                                                          bool setAnchorCellAddress,
                                                          bool validateCurrentCell,
                                                          bool throughMouseClick)
        {
            // A negative column index clears the current cell and goes straight to the base call.
            // The short-circuit keeps Columns from being indexed with -1. A hidden column is
            // refused with false, so focus never lands on a cell the user cannot see.
            return (columnIndex < 0 || this.Columns[columnIndex].Visible) &&
                   base.SetCurrentCellAddressCore(columnIndex, rowIndex,
                                                  setAnchorCellAddress,
                                                  validateCurrentCell,
                                                  throughMouseClick);
        }

        /// <param name="columnIndex">The zero-based index of the column to select.</param>
        /// <param name="rowIndex">The zero-based index of the row to select.</param>
        /// <param name="selected">true to select the specified cell; false to clear the specified cell selection.</param>
        protected override void SetSelectedCellCore(int columnIndex, int rowIndex, bool selected)
        {
            // Selecting or deselecting a cell in a hidden column is silently dropped. This keeps
            // the selection to visible cells, in line with the current-cell rule above.
            if (columnIndex < 0 || this.Columns[columnIndex].Visible)
            {
                base.SetSelectedCellCore(columnIndex, rowIndex, selected);
            }
        }
        #endregion Overrides
    }
}
