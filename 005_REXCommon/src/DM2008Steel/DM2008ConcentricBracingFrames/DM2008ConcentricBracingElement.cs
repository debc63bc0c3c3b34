using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalFunctions;
using REX.Common;
using RobotOM;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    /// <summary>
    /// A member of a concentric bracing frame that is not a bracing (a column or beam), to be
    /// checked until the user unticks it, with its storey and the material overstrength factor γov
    /// (NTC 2008 §7.5.1) its capacity design uses.
    /// </summary>
    public class DM2008ConcentricBracingElement : DM2008GenericBar.GenericBar
    {
        public const double GammaOv = 1.25;

        public DM2008ConcentricBracingElement(RobotApplication robotApp, int barNumber, int storey)
            : base(robotApp, barNumber)
        {
            Storey = storey;
            ToBeChecked = true;
        }

        public int Storey { get; private set; }

        public bool ToBeChecked { get; set; }

        /// <summary>The element's row: tick, storey, number, section, material, overstrength.</summary>
        public object[] ToDataGridViewElementSelection(REXUnits units)
        {
            return new object[] { ToBeChecked, Storey.ToString(), Definition, SectionName, MaterialName, FormatFunctions.FormatValue(units, GammaOv, EUnitType.UT_Coefficient, false) };
        }
    }
}
