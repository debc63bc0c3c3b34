/*
 * Turns internal numeric values into display strings using REX unit conversion for the GUI. The
 * value can optionally carry the unit name as a suffix.
 */
using REX.Common;
using Autodesk.REX.Framework;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class FormatFunctions
    {
        /// <summary>
        /// Converts the value from internal to GUI display units with I2D, formats it with the
        /// display rules for that unit, and appends a space and the unit name when unitActive is
        /// true.
        /// </summary>
        public static string FormatValue(REXUnits rexUnits, double internalValue, EUnitType unitType, bool unitActive)
        {
            double displayValue = rexUnits.I2D(internalValue, REXUnits.GetUnitName(unitType), REXInterfaceType.REX_INTERFACE_GUI);
            string formatValue = rexUnits.FormatDisplayValue(REXUnits.GetUnitName(unitType), displayValue);
            if (unitActive)
            {
                formatValue = formatValue + " " + rexUnits.UnitsBase.DisplayName(REXUnits.GetUnitName(unitType));
            }
            return formatValue;
        }

        public static string FormatValueLengthPower(REXUnits rexUnits, double internalValue, EUnitType unitType, bool unitActive, int power)
        {
            // Handles quantities whose unit is a length raised to power, such as areas. The
            // value's power-th root is taken to get a plain length, that length is converted, and
            // the result is raised back to power. For example, with power 2 and a conversion that
            // multiplies lengths by 100, 0.0004 gives 0.02, then 2, then 4. A negative value with
            // an even power gives NaN, and power must be nonzero.
            double displayValue = rexUnits.I2D(System.Math.Pow(internalValue, (1.0 / power)), REXUnits.GetUnitName(unitType), REXInterfaceType.REX_INTERFACE_GUI);
            displayValue = System.Math.Pow(displayValue, power);
            string formatValue = rexUnits.FormatDisplayValue(REXUnits.GetUnitName(unitType), displayValue);
            if (unitActive)
            {
                formatValue = formatValue + " " + rexUnits.UnitsBase.DisplayName(REXUnits.GetUnitName(unitType), power);
            }
            return formatValue;
        }

        public static string GetUnit(REXUnits rexUnits, EUnitType unitType)
        {
            return rexUnits.UnitsBase.DisplayName(REXUnits.GetUnitName(unitType));
        }
    }
}
