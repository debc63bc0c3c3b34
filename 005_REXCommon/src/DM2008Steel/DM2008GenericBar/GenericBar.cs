using System;
using System.Collections.Generic;
using System.Globalization;
using DM2008Steel.DM2008GlobalCostants;
using RobotOM;

namespace DM2008Steel.DM2008GenericBar
{
    /// <summary>
    /// A bar of the analysis host as the DM2008 checks see it: its nodes, direction and length, its
    /// section and material with the plastic resistances (EC3/NTC 2008: Npl,Rd = A fy / γM0,
    /// Mpl,Rd = Wpl fy / γM0), its DM2008 element type (as the members-definition module stores it,
    /// DM2008RobotSchema: the member list and each member's "Type") and its internal forces in a combination.
    /// </summary>
    public class GenericBar
    {
        public const double GammaM0 = 1.05;

        public GenericBar(RobotApplication robotApp, int barNumber)
        {
            BarNumber = barNumber;
            RobotBar bar = (RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            RobotNode start = (RobotNode)robotApp.Project.Structure.Nodes.Get(bar.StartNode);
            RobotNode end = (RobotNode)robotApp.Project.Structure.Nodes.Get(bar.EndNode);
            StartNode = bar.StartNode;
            EndNode = bar.EndNode;
            Start = new double[] { start.X, start.Y, start.Z };
            End = new double[] { end.X, end.Y, end.Z };
            Gamma = bar.Gamma;
            Length = Math.Sqrt(Sq(End[0] - Start[0]) + Sq(End[1] - Start[1]) + Sq(End[2] - Start[2]));

            IRobotLabel section = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
            IRobotLabel material = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
            SectionName = section != null ? section.Name : "";
            MaterialName = material != null ? material.Name : "";
            ReadSection(robotApp, section);
            Fy = YieldStrength(MaterialName);
            ElementType = ReadElementType(robotApp, barNumber);
        }

        public int BarNumber { get; private set; }
        public int StartNode { get; private set; }
        public int EndNode { get; private set; }
        public double[] Start { get; private set; }
        public double[] End { get; private set; }
        public double Gamma { get; private set; }
        public double Length { get; private set; }
        public string SectionName { get; private set; }
        public string MaterialName { get; private set; }
        public DM2008SteelElementType? ElementType { get; private set; }

        /// <summary>The bar passed its check (set by the check of its kind).</summary>
        public bool Verified { get; protected set; }

        /// <summary>Area (m2), plastic moduli (m3) and yield strength (Pa).</summary>
        public double A { get; private set; }
        public double Wply { get; private set; }
        public double Wplz { get; private set; }
        public double Fy { get; private set; }

        public double NplRd { get { return A * Fy / GammaM0; } }
        public double MplyRd { get { return Wply * Fy / GammaM0; } }
        public double MplzRd { get { return Wplz * Fy / GammaM0; } }

        /// <summary>The text the grids show for the bar: its number.</summary>
        public string Definition { get { return BarNumber.ToString(); } }

        /// <summary>The unit vector from the start to the end node.</summary>
        public double[] Direction
        {
            get
            {
                double l = Length > 0 ? Length : 1;
                return new double[] { (End[0] - Start[0]) / l, (End[1] - Start[1]) / l, (End[2] - Start[2]) / l };
            }
        }

        /// <summary>True when the bar runs along global Z within the tolerance (on the direction cosine).</summary>
        public bool IsVertical(double tolerance)
        {
            return Math.Abs(Direction[2]) >= 1 - tolerance;
        }

        /// <summary>
        /// The local z axis: the global Z projected on the plane normal to the bar (global X for a
        /// vertical bar), turned by the bar's angle Gamma about its axis.
        /// </summary>
        public double[] LocalZ
        {
            get
            {
                double[] x = Direction;
                double[] reference = Math.Abs(x[2]) > 0.999999 ? new double[] { 1, 0, 0 } : new double[] { 0, 0, 1 };
                double dot = reference[0] * x[0] + reference[1] * x[1] + reference[2] * x[2];
                double[] z0 = { reference[0] - dot * x[0], reference[1] - dot * x[1], reference[2] - dot * x[2] };
                double n = Math.Sqrt(Sq(z0[0]) + Sq(z0[1]) + Sq(z0[2]));
                z0 = new double[] { z0[0] / n, z0[1] / n, z0[2] / n };
                double[] y0 = { z0[1] * x[2] - z0[2] * x[1], z0[2] * x[0] - z0[0] * x[2], z0[0] * x[1] - z0[1] * x[0] };
                double c = Math.Cos(Gamma), s = Math.Sin(Gamma);
                return new double[] { c * z0[0] - s * y0[0], c * z0[1] - s * y0[1], c * z0[2] - s * y0[2] };
            }
        }

        /// <summary>The forces (N, N m) in the combination at the relative place along the bar (0 to 1).</summary>
        public IRobotBarForceData Forces(RobotApplication robotApp, int combination, double ratio)
        {
            return robotApp.Project.Structure.Results.Bars.Forces.Value(BarNumber, combination, ratio);
        }

        /// <summary>
        /// The largest |value| of a force component over the combinations, read at the division points
        /// (both ends included); the combination where it occurs goes to combination.
        /// </summary>
        public double MaxAbs(RobotApplication robotApp, IEnumerable<int> combinations, int divisionPoints, Func<IRobotBarForceData, double> component, out int combination)
        {
            double max = 0;
            combination = 0;
            int points = Math.Max(divisionPoints, 2);
            foreach (int c in combinations)
            {
                for (int i = 0; i < points; i++)
                {
                    IRobotBarForceData f = Forces(robotApp, c, (double)i / (points - 1));
                    double value = f != null ? Math.Abs(component(f)) : 0;
                    if (value > max || combination == 0)
                    {
                        max = Math.Max(value, max);
                        combination = c;
                    }
                }
            }
            return max;
        }

        /// <summary>The DM2008 element type stored for the bar, or null when it has none.</summary>
        public static DM2008SteelElementType? ReadElementType(RobotApplication robotApp, int barNumber)
        {
            DM2008RobotSchema schema = new DM2008RobotSchema(robotApp);
            if (!schema.GetMembers().Contains(barNumber))
                return null;
            string text = "";
            schema.GetElementParameterValue(barNumber, "Type", ref text);
            int type;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out type))
                return (DM2008SteelElementType)type;
            return null;
        }

        /// <summary>The numbers of the host's bars of the DM2008 element types, in ascending order.</summary>
        public static List<int> BarsOfType(RobotApplication robotApp, params DM2008SteelElementType[] types)
        {
            List<int> bars = new List<int>();
            foreach (int bar in new DM2008RobotSchema(robotApp).GetMembers())
            {
                DM2008SteelElementType? type = ReadElementType(robotApp, bar);
                if (type.HasValue && Array.IndexOf(types, type.Value) >= 0 && robotApp.Project.Structure.Bars.Exist(bar) == 1)
                    bars.Add(bar);
            }
            bars.Sort();
            return bars;
        }

        /// <summary>A value of the DM2008 parameter schema; empty when it was never set.</summary>
        public static string ReadParameter(RobotApplication robotApp, string name)
        {
            IRobotParamServer server = robotApp.Project.Structure.ExtParams;
            if (!server.Schemas.Exist(DM2008RobotSchema.SchemaName))
                return "";
            string value;
            server.Schemas.Create(DM2008RobotSchema.SchemaName).GetParam(0, name, out value);
            return value;
        }

        public static void WriteParameter(RobotApplication robotApp, string name, string value)
        {
            robotApp.Project.Structure.ExtParams.Schemas.Create(DM2008RobotSchema.SchemaName).SetParam(0, name, value);
        }

        /// <summary>The yield strength (Pa) of a steel grade named by its strength in MPa ("S275" → 275 MPa).</summary>
        public static double YieldStrength(string materialName)
        {
            string digits = "";
            foreach (char c in materialName ?? "")
            {
                if (char.IsDigit(c))
                    digits += c;
                else if (digits.Length > 0)
                    break;
            }
            double mpa;
            return double.TryParse(digits, NumberStyles.Integer, CultureInfo.InvariantCulture, out mpa) ? mpa * 1e6 : 0;
        }

        /// <summary>Area and plastic moduli from the section's data; for a double-T section without them,
        /// from its height, flange width and thicknesses.</summary>
        private void ReadSection(RobotApplication robotApp, IRobotLabel label)
        {
            RobotBarSectionData data = label != null ? label.Data as RobotBarSectionData : null;
            if (data == null)
                return;
            double d = data.GetValue(IRobotBarSectionDataValue.I_BSDV_D);
            double bf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_BF);
            double tw = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TW);
            double tf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TF);
            double hw = d - 2 * tf;
            A = data.GetValue(IRobotBarSectionDataValue.I_BSDV_AX);
            if (A <= 0)
                A = 2 * bf * tf + hw * tw;
            Wply = data.GetValue(IRobotBarSectionDataValue.I_BSDV_ZY);
            if (Wply <= 0)
                Wply = bf * tf * (d - tf) + tw * hw * hw / 4;
            Wplz = data.GetValue(IRobotBarSectionDataValue.I_BSDV_ZZ);
            if (Wplz <= 0)
                Wplz = tf * bf * bf / 2 + hw * tw * tw / 4;
        }

        private static double Sq(double v) { return v * v; }
    }
}
