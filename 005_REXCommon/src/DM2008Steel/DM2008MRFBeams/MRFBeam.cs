using System;
using System.Globalization;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using RobotOM;

namespace DM2008Steel.DM2008MRFBeams
{
    /// <summary>A beam of a moment resisting frame (primary, secondary or reduced section).</summary>
    public class MRFBeam : DM2008GenericBar.GenericBar
    {
        public MRFBeam(RobotApplication robotApp, int barNumber)
            : base(robotApp, barNumber)
        {
        }

        /// <summary>The beam's row: number, element type, section, material, local z axis.</summary>
        public object[] ToDataGridViewElementSelection()
        {
            double[] z = LocalZ;
            string localZ = string.Format(CultureInfo.InvariantCulture, "({0:0.00}; {1:0.00}; {2:0.00})", Clean(z[0]), Clean(z[1]), Clean(z[2]));
            string type = ElementType.HasValue ? ElementTypeFunctions.DM2008ElementTypeToGUIString(ElementType.Value) : "";
            return new object[] { Definition, type, SectionName, MaterialName, localZ };
        }

        private static double Clean(double v) { return Math.Abs(v) < 0.005 ? 0 : v; }
    }
}
