/*
 * Lets a DataGridView column pick an image from an ImageList through a drop-down combo box. The
 * cell keeps its selection in its own REXImageComboBox and returns the selected index as its
 * value, while the displayed image is taken from that selection. When editing starts, the cell
 * refills the grid's shared editing control with one item per image and copies its selected index.
 * Selection changes in the editing control mark the grid cell dirty and are copied back through
 * ctrl_SelectedIndexChanged into the cell's combo box and Value. The image for an item is its own
 * Image if set, otherwise the ImageList entry at its ImageIndex, otherwise none.
 */
using System;
using System.Windows.Forms;
using REX.Controls.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// The IDataGridViewEditingControl members are plain auto-properties that the grid sets; the
    /// control keeps no other link to the cell.
    /// </summary>
    class DataGridViewREXImageComboBoxEditingControl : REXImageComboBox, IDataGridViewEditingControl
    {
        public DataGridViewREXImageComboBoxEditingControl()
            : base()
        {
            // On disposal the control takes itself out of the grid's Controls collection if it is
            // still there.
            this.Disposed += DataGridViewREXImageComboBoxEditingControl_Disposed;
        }

        void DataGridViewREXImageComboBoxEditingControl_Disposed(object sender, EventArgs e)
        {
            if (this.EditingControlDataGridView.Controls.Contains(this))
                this.EditingControlDataGridView.Controls.Remove(this);
        }

        #region interface implemantation

        public virtual DataGridView EditingControlDataGridView
        {
            get;
            set;
        }

        /// <summary>
        /// Stores whatever the grid assigns and does not change the selection; the grid reads the
        /// value through GetEditingControlFormattedValue, which works from the selection instead.
        /// </summary>
        public virtual object EditingControlFormattedValue
        {
            get;
            set;
        }

        public virtual int EditingControlRowIndex
        {
            get;
            set;
        }

        public virtual bool EditingControlValueChanged
        {
            get;
            set;
        }

        public virtual System.Windows.Forms.Cursor EditingPanelCursor
        {
            get
            {
                return System.Windows.Forms.Cursors.Default;
            }
        }

        public virtual bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        void IDataGridViewEditingControl.ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
        }

        /// <summary>
        /// The control takes a key only when the grid does not want it.
        /// </summary>
        bool IDataGridViewEditingControl.EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            return !dataGridViewWantsInputKey;
        }

        /// <summary>
        /// For example, a selected item with no Image and ImageIndex 2 yields ImageList.Images[2];
        /// no selection (-1), or an item with neither Image nor ImageIndex, yields null.
        /// </summary>
        object IDataGridViewEditingControl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            if (this.SelectedIndex != -1)
            {
                REXImageComboBoxItem item = (REXImageComboBoxItem)Items[SelectedIndex];
                if (item.Image != null)
                {
                    return item.Image;
                }
                else if (item.ImageIndex != -1)
                {
                    return ImageList.Images[item.ImageIndex];
                }
            }
            return null;
        }

        void IDataGridViewEditingControl.PrepareEditingControlForEdit(bool selectAll)
        {
        }
        #endregion


        #region events emited to DataGridView

        /// <summary>
        /// The base call comes first so SelectedIndexChanged subscribers, including the cell's
        /// ctrl_SelectedIndexChanged, run before the grid is notified.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Notify the DataGridView that the contents of the cell has changed.
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            EditingControlDataGridView.NotifyCurrentCellDirty(false);
        }

        /// <summary>
        /// With this body empty, DropDown handlers attached to this control are not invoked from
        /// here.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            //don't call base class - it's not compatible with DataGridView control
            //but base class DRAWS the console and there isn't clear way of overrride this draw to clear workspace
        }

        #endregion

    }

    /// <summary>
    /// GetValue ignores the stored value and reports ImgComboBox.SelectedIndex, so a cell's Value
    /// reads back as an int even though SetValue stores the item.
    /// </summary>
    class DataGridViewREXImageComboBoxCell : DataGridViewImageCell
    {
        /// <summary>
        /// Holds this cell's selection and ImageList; the cell reads and writes its state here.
        /// </summary>
        private REXImageComboBox ImgComboBox;

        public DataGridViewREXImageComboBoxCell(ImageList imageList)
            : base()
        {
            this.ImageLayout = DataGridViewImageCellLayout.Normal;

            ImgComboBox = new REXImageComboBox();
            ImgComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // The box is the image width plus 7 wide and exactly one image high; a 16x16 list
            // gives 23x16.
            ImgComboBox.Size = new Size(imageList.ImageSize.Width + 7, imageList.ImageSize.Height);
            ImgComboBox.ImageList = imageList;
            ImgComboBox.ItemHeight = imageList.ImageSize.Height;
            // Item i refers to image i, so a selected index equals an image index.
            for (int i = 0; i < imageList.Images.Count; i++)
            {
                ImgComboBox.Items.Add(new REXImageComboBoxItem(i));
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }

        /// <summary>
        /// The clone shares the ImageList, but its new combo box starts with nothing selected.
        /// </summary>
        public override object Clone()
        {
            return new DataGridViewREXImageComboBoxCell(ImgComboBox.ImageList);
        }
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewREXImageComboBoxEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(Image);
            }
        }

        /// <summary>
        /// The value and rowIndex arguments are ignored; the image comes from the cell's own
        /// selection, using the same rule as the editing control.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex,
            ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            if (ImgComboBox.SelectedIndex != -1)
            {
                REXImageComboBoxItem item = (REXImageComboBoxItem)ImgComboBox.Items[ImgComboBox.SelectedIndex];
                if (item.Image != null)
                {
                    return item.Image;
                }
                else if (item.ImageIndex != -1)
                {
                    return ImgComboBox.ImageList.Images[item.ImageIndex];
                }
            }
            return null;
        }

        protected override object GetValue(int rowIndex)
        {
            return ImgComboBox.SelectedIndex;
        }
        /// <summary>
        /// Only an int other than -1 is taken. For example, 3 selects item 3 and stores that item;
        /// a string, a long or -1 returns false and changes nothing.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            if (value is int && ((int)value) != -1)
            {
                ImgComboBox.SelectedIndex = (int)value;
                return base.SetValue(rowIndex, ImgComboBox.Items[(int)value]);
            }
            return false;
        }

        /// <summary>
        /// -1 means no selection, which SetValue rejects, so a new row starts without an image.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                return -1;
            }
        }

        /// <summary>
        /// The grid can reuse one editing control across cells, so the handler is re-attached once
        /// and the items are rebuilt from this cell's ImageList each time.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object
            initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewREXImageComboBoxEditingControl ctrl = (DataGridViewREXImageComboBoxEditingControl)this.DataGridView.EditingControl;
            ctrl.SelectedIndexChanged -= ctrl_SelectedIndexChanged;
            ctrl.SelectedIndexChanged += new EventHandler(ctrl_SelectedIndexChanged);
            ctrl.Items.Clear();
            ctrl.ImageList = ImgComboBox.ImageList;
            for (int i = 0; i < ctrl.ImageList.Images.Count; i++)
            {
                ctrl.Items.Add(new REXImageComboBoxItem(i));
            }
            ctrl.ImageList = ImgComboBox.ImageList;
            ctrl.ItemHeight = ImgComboBox.ImageList.ImageSize.Height;
            // Copying the selection last, after the items exist, keeps the index within range.
            ctrl.SelectedIndex = ImgComboBox.SelectedIndex;
        }

        /// <summary>
        /// Handlers attached by other cells stay on the reused control; the edit-mode check makes
        /// only the cell being edited react.
        /// </summary>
        void ctrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsInEditMode)
            {
                DataGridViewREXImageComboBoxEditingControl ctrl = (DataGridViewREXImageComboBoxEditingControl)this.DataGridView.EditingControl;
                ImgComboBox.SelectedIndex = ctrl.SelectedIndex;
                // Assigning Value runs SetValue, which reselects the same index and stores the
                // matching item.
                Value = ImgComboBox.SelectedIndex;
            }
        }

    }

    /// <summary>
    /// Both constructors only install an image combo cell template and the header; the second also
    /// sets a tooltip.
    /// </summary>
    public class DataGridViewREXImageComboBoxColumn : DataGridViewImageColumn
    {
        public DataGridViewREXImageComboBoxColumn(string header, ImageList imageList)
            : base()
        {
            this.CellTemplate = new DataGridViewREXImageComboBoxCell(imageList);
            this.HeaderText = header;
        }
        public DataGridViewREXImageComboBoxColumn(string header, String toolTip, ImageList imageList)
            : base()
        {
            this.CellTemplate = new DataGridViewREXImageComboBoxCell(imageList);
            this.HeaderText = header;
            this.ToolTipText = toolTip;
        }
    }
}
