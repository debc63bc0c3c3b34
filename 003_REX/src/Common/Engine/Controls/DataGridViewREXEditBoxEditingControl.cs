/*
 * Lets a DataGridView edit a cell's text in a REXEditBox. The grid reads and writes the cell's
 * formatted value as the box's Text and gives the box the cell's font. Each text change marks the
 * cell dirty, so the grid treats the cell as edited. Caret keys stay with the box so the user can
 * move within the text.
 */
using System;
using System.Windows.Forms;
using REX.Controls.Forms;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Editing control of DataGridViewREXEditBoxCell: a REXEditBox inside the grid. The cell registers
    /// it with the extension's DFM under the cell's unit, and the value DFM accepts is written back to
    /// the cell; the control only tells the grid that the cell text changed.
    /// </summary>
    class DataGridViewREXEditBoxEditingControl : REXEditBox, IDataGridViewEditingControl
    {
        public DataGridViewREXEditBoxEditingControl()
            : base()
        {
        }

        #region interface implementation

        /// <summary>
        /// The grid assigns this when it hosts the control. It is null until then, which is why
        /// OnTextChanged checks it.
        /// </summary>
        public virtual DataGridView EditingControlDataGridView
        {
            get;
            set;
        }

        public virtual object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }
            set
            {
                // A value that is not a string, including null, clears the box instead of
                // throwing.
                Text = value as string ?? "";
            }
        }

        public virtual int EditingControlRowIndex
        {
            get;
            set;
        }

        /// <summary>
        /// OnTextChanged sets this on each text change; the grid can reset it.
        /// </summary>
        public virtual bool EditingControlValueChanged
        {
            get;
            set;
        }

        public virtual Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.IBeam;
            }
        }

        /// <summary>
        /// False, so the grid leaves the control where it is when the value changes.
        /// </summary>
        public virtual bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        void IDataGridViewEditingControl.ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        /// <summary>
        /// Left, Right, Home, End and Delete always stay with the box so the caret can move inside
        /// the text. Any other key goes to the box only when the grid doesn't want it: for example,
        /// Up while the grid wants it returns false, and the grid moves the selection.
        /// </summary>
        bool IDataGridViewEditingControl.EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops the modifier bits, so Shift+Left or Ctrl+End also counts
            // as Left or End.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        object IDataGridViewEditingControl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        /// <summary>
        /// Selects all the text only when the grid asks for it; otherwise the caret stays where it
        /// is.
        /// </summary>
        void IDataGridViewEditingControl.PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
                SelectAll();
        }
        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The flag is set before the grid is notified, so the grid already sees the control as
            // changed when it marks the cell dirty.
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
