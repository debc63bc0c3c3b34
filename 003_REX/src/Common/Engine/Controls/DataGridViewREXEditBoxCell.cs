/*
 * Provides a DataGridView cell and column that store doubles in a base unit and show them as
 * unit-formatted text through extension.Units. A string entered into the cell is parsed by a
 * temporary REXEditBox registered with extension.DFM, read back from DFM in base units and then
 * unregistered. Any other value is converted to double and checked against the optional Min/Max
 * and the Function delegate. When editing starts, the grid's editing control is registered with
 * DFM under the cell's id and seeded with the current value, and DFM's ControlUnitObjectOk event
 * copies later edits back into Value.
 */
using REX.Controls.Common;
using REX.Controls.Forms;
using static REX.Common.REXDFM;
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using System.ComponentModel;

namespace REX.Common.Engine.Controls
{
    class DataGridViewREXEditBoxCell : DataGridViewTextBoxCell
    {
        private REXExtension extension;
        private EUnitType unit;
        /// <summary>
        /// Key of this cell's editing control in extension.DFM; InitializeEditingControl removes
        /// the registration under this key before registering again, and RegisterREXEditBox keeps
        /// it because it is not empty.
        /// </summary>
        private string id;
        /// <summary>
        /// True only while InitializeEditingControl registers and seeds the editor, so that
        /// DFM_ControlUnitObjectOk does not write into Value during that window.
        /// </summary>
        private bool bFreezeEditBoxNotify = false;
        /// <summary>
        /// Used only by SetValue as a parser for string input; it is registered with DFM just for
        /// the duration of one parse.
        /// </summary>
        private REXEditBox EditBox;
        /// <summary>
        /// Optional extra check called with the value, row, column and grid; null accepts every
        /// value that passes the range checks.
        /// </summary>
        private DataGridREXEditBoxValidation Function;

        /// <summary>
        /// When true, Min is an inclusive lower bound, checked in SetValue and also handed to DFM
        /// through SetBaseMinValue; MaxRange does the same for Max.
        /// </summary>
        public bool MinRange
        {
            get; set;
        }
        public bool MaxRange
        {
            get; set;
        }
        public double Min
        {
            get; set;
        }
        public double Max
        {
            get; set;
        }
        public int Power
        { 
            get; set; 
        }

        /// <summary>
        /// The max flag and value come before the min ones here, while Clone and the column pass
        /// them in that same order.
        /// </summary>
        public DataGridViewREXEditBoxCell(REXExtension extension_, EUnitType unit_,bool max, double maxVal, bool min, double minVal, DataGridREXEditBoxValidation validFunction, int power)
            : base()
        {
            Power = power;
            extension = extension_;
            unit = unit_;
            id = Guid.NewGuid().ToString();
            MinRange = min;
            Min = minVal;
            MaxRange = max;
            Max = maxVal;
            EditBox = new REXEditBox();
            Function = validFunction;
        }

        /// <summary>
        /// The clone gets the same extension, unit, limits, validator and power, but its own new id
        /// and EditBox.
        /// </summary>
        public override object Clone()
        {
            return new DataGridViewREXEditBoxCell(extension, unit, MaxRange, Max, MinRange, Min, Function, Power);
        }
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewREXEditBoxEditingControl);
            }
        }
        public override Type ValueType
        {
            get
            {
                return typeof(Double);
            }
        }
        /// <summary>
        /// Null makes a new row show empty text (GetFormattedValue returns "") and makes
        /// InitializeEditingControl seed the editor with 0.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns whether the value was stored; a rejected value leaves the previous one in place.
        /// For example, with both ranges on, Min 0 and Max 10, the number 12 is rejected by the Max
        /// check, while 5 goes on to Function.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            object value_new = value;
            if (value == null)
            {
                return false;
            }
            else
            {
                bool accept = false;
                if (value is String)
                {
                    // An empty id makes RegisterREXEditBox create a fresh GUID, so this parse
                    // never shares a DFM entry with the editing control.
                    string id_temp = "";
                    RegisterREXEditBox(EditBox, ref id_temp); 
                    EditBox.SetValue(value.ToString());
                    // The limits and Validate were registered on the box just before, so the state
                    // reported by DFM decides acceptance of typed text.
                    if (EditBox.GetState() == EControlState.eControlOk)
                    {
                        // The text is replaced by the number DFM holds in base units.
                        value_new = extension.DFM.GetDataBase(id_temp);
                        accept = true;
                    }
                    // Removed whether or not the text was accepted, so the temporary entry does
                    // not outlive this call.
                    extension.DFM.RemoveUnitObject(id_temp);
                }
                else
                {
                    try
                    {
                        double val = Convert.ToDouble(value);
                        if (MinRange == false || (val>=Min))
                        {
                            if (MaxRange == false || (val <= Max))
                            {
                                if (Function == null || Function.Invoke(val, RowIndex, ColumnIndex, DataGridView))
                                {
                                    value_new = val;
                                    accept = true;
                                }
                            }
                        }
                    }
                    catch { }
                }

                if (accept)
                {
                    base.SetValue(rowIndex, value_new);
                }

                return accept;
            }
        }

        public override Type FormattedValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Null shows as empty text; any other value is converted from base units to display text
        /// using the cell's unit and Power.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex,
            ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            if (value == null)
            {
                return "";
            }
            return extension.Units.DisplayTextFromBase(Convert.ToDouble(value), unit, Power, true);
        }

        public override void InitializeEditingControl(int rowIndex, object
            initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            DataGridViewREXEditBoxEditingControl ctrl = (DataGridViewREXEditBoxEditingControl)this.DataGridView.EditingControl;
            DataGridViewREXEditBoxColumn col = (DataGridViewREXEditBoxColumn)this.OwningColumn;
            // Unsubscribing first keeps repeated edits of the same cell from attaching the handler
            // more than once.
            extension.DFM.ControlUnitObjectOk -= new EventHandlerChange(DFM_ControlUnitObjectOk);
            extension.DFM.ControlUnitObjectOk += new EventHandlerChange(DFM_ControlUnitObjectOk);
            //remove olded and set new
            extension.DFM.RemoveUnitObject(id);
            // The freeze covers registration and SetDataBase, and is lifted before the base call.
            bFreezeEditBoxNotify = true;
            RegisterREXEditBox(ctrl, ref id);

            double val;
            // A cell with no value opens the editor at 0.
            if (Value == null)
            {
                val = 0;
            }
            else
            {
                val = Convert.ToDouble(Value);
            }
            extension.DFM.SetDataBase(id, val);
            
            bFreezeEditBoxNotify = false;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }

        /// <summary>
        /// The id is passed by ref so the caller learns the GUID generated for an empty id. Limits
        /// are set in DFM only when their flags are on, and Validate is attached so DFM also runs
        /// Function.
        /// </summary>
        private void RegisterREXEditBox(REXEditBox ed, ref string id)
        {
            if(id == "")
            {
                id = Guid.NewGuid().ToString();
            }

            extension.DFM.AddUnitObject(ed, id, unit, Power);
            if(MinRange)
                extension.DFM.SetBaseMinValue(id, true, Min);
            if(MaxRange)
                extension.DFM.SetBaseMaxValue(id, true, Max);
            extension.DFM.SetUserValidFunction(id, Validate);
        }

        /// <summary>
        /// Assigning Value goes through SetValue again, so the range checks and Function apply to
        /// what DFM reports.
        /// </summary>
        private void DFM_ControlUnitObjectOk(IUnitObject sender)
        {
            if (!bFreezeEditBoxNotify)
                if (this.IsInEditMode)
                {
                    Value = extension.DFM.GetDataBase(id);
                }
        }

        /// <summary>
        /// Adapts DFM's callback signature to Function; UnitObject is not used.
        /// </summary>
        private bool Validate(double Value, IUnitObject UnitObject)
        {
            return (Function == null || Function.Invoke(Value, RowIndex, ColumnIndex, DataGridView));
        }
    }

    /// <summary>
    /// Each constructor builds the cell template from its arguments and sets the header; the
    /// shorter overloads use power 1, no validator, or no limits.
    /// </summary>
    public class DataGridViewREXEditBoxColumn : DataGridViewTextBoxColumn
    {
        REXExtension extension;
        EUnitType unit;
        public DataGridViewREXEditBoxColumn(string header,REXExtension extension_, EUnitType unit_, bool max, double maxVal, bool min, double minVal, DataGridREXEditBoxValidation validFunction, int power)
            : base()
        {
            extension = extension_;
            unit = unit_;
            this.CellTemplate = new DataGridViewREXEditBoxCell(extension, unit_, max, maxVal, min, minVal, validFunction, power);
            this.HeaderText = header;
        }

        public DataGridViewREXEditBoxColumn(string header,REXExtension extension_, EUnitType unit_, bool max, double maxVal, bool min, double minVal, DataGridREXEditBoxValidation validFunction)
            : base()
        {
            extension = extension_;
            unit = unit_;
            this.CellTemplate = new DataGridViewREXEditBoxCell(extension, unit_, max, maxVal, min, minVal, validFunction, 1);
            this.HeaderText = header;
        }

        public DataGridViewREXEditBoxColumn(string header, REXExtension extension_, EUnitType unit_, bool max, double maxVal, bool min, double minVal)
            : base()
        {
            extension = extension_;
            unit = unit_;
            this.CellTemplate = new DataGridViewREXEditBoxCell(extension, unit_, max, maxVal, min, minVal, null, 1);
            this.HeaderText = header;
        }

        /// <summary>
        /// Both range flags are false, so the zero limits passed here are never checked.
        /// </summary>
        public DataGridViewREXEditBoxColumn(string header, REXExtension extension_, EUnitType unit_)
            : base()
        {
            extension = extension_;
            unit = unit_;
            this.CellTemplate = new DataGridViewREXEditBoxCell(extension, unit_, false, 0, false,0, null, 1);
            this.HeaderText = header;
        }
    }
}
