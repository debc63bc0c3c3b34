/*
 * Holds the settings of one column as plain mutable properties: its position, header text, editor
 * kind, unit and power, value bounds and width.
 */
using System;
using Autodesk.REX.Framework;

namespace REX.DReinfBeam.Resources.Dialogs
{
    internal class MountColumn
    {
        internal Int32 Index { get; set; }
        internal String HeaderName { get; set; }
        internal eColumnType ColumnType { get; set; }
        internal EUnitType Unit { get; set; }
        internal Int32 Power { get; set; }
        internal Double MinValue { get; set; }
        internal Double MaxValue { get; set; }
        internal Int32 Width { get; set; }
        /// <summary>
        /// Defaults give an edit-box column with no unit, power 1, both bounds 0 and width 80.
        /// </summary>
        internal MountColumn()
        {
            Index = 0;
            HeaderName = String.Empty;
            Unit = EUnitType.utNone;
            Power = 1;
            MinValue = 0;
            MaxValue = 0;
            ColumnType = eColumnType.REXEditBox;
            Width = 80;
        }
        /// <summary>
        /// Stores each argument unchanged; nothing checks that minVal does not exceed maxVal or
        /// that width is positive.
        /// </summary>
        internal MountColumn(int index,String headerName, eColumnType colType, EUnitType unit, int power,double minVal,double maxVal, int width)
        {
            Index = index;
            HeaderName = headerName;
            ColumnType = colType;
            Unit = unit;
            Power = power;
            MinValue = minVal;
            MaxValue = maxVal;
            Width = width;
        }
    }
}
