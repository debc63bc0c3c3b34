using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.Resources.Other;
using REX.Common;
using ROHTMLLib;
using RobotOM;

namespace DM2008Steel.DM2008EccentricBracingsFrames
{
    /// <summary>
    /// A link of an eccentric bracing frame (the horizontal or vertical double-T segment between the
    /// diagonals) and its check (NTC 2008 §7.5.6, EC8 §6.8.2): the resistances Ml,Rd = fy b tf (h − tf)
    /// and Vl,Rd = fy / √3 tw (h − tf), reduced when NEd / Npl,Rd passes 0.15 (Vl,Rd √(1 − n²),
    /// Ml,Rd (1 − n)); the ratios NEd / Npl,Rd, VEd / Vl,Rd ≤ 1, MEd / Ml,Rd ≤ 1 over the SLV
    /// combinations; the link's rotation θ (the chord rotation of the link from its end nodes'
    /// displacements, amplified by the behaviour factor q of the frame's horizontal direction, NTC 2008
    /// §7.3.3.3) within θmax:
    /// 0.08 rad for a short link (e ≤ 0.8 (1 + α) Ml,Rd / Vl,Rd), 0.02 rad for a long one
    /// (e ≥ 1.5 (1 + α) Ml,Rd / Vl,Rd), linear between, α the ratio of the smaller to the larger end
    /// moment; the section class the ductility class asks for (CDA 1, CDB 2). Its overstrength is
    /// Ω = 1.5 Vl,Rd / VEd for a short link, else 1.5 Ml,Rd / MEd.
    /// </summary>
    public class DM2008Link : DM2008GenericBar.GenericBar
    {
        public const double ThetaShort = 0.08;
        public const double ThetaLong = 0.02;
        public const double NedLimit = 0.15;

        private readonly RobotApplication robotApp;
        private readonly double d, bf, tw, tf;

        public DM2008Link(RobotApplication robotApp, int barNumber, DM2008SteelElementType type)
            : base(robotApp, barNumber)
        {
            this.robotApp = robotApp;
            Type = type;
            IRobotLabel section = ((RobotBar)robotApp.Project.Structure.Bars.Get(barNumber)).GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
            RobotBarSectionData data = section != null ? section.Data as RobotBarSectionData : null;
            if (data != null)
            {
                d = data.GetValue(IRobotBarSectionDataValue.I_BSDV_D);
                bf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_BF);
                tw = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TW);
                tf = data.GetValue(IRobotBarSectionDataValue.I_BSDV_TF);
            }
            string value = "";
            new DM2008RobotSchema(robotApp).GetElementParameterValue(barNumber, "OmegaEccActive", ref value);
            OmegaActive = value != "False";
        }

        public DM2008SteelElementType Type { get; private set; }
        /// <summary>The link takes part in the Ω spread (member parameter "OmegaEccActive").</summary>
        public bool OmegaActive { get; private set; }

        /// <summary>Unreduced link resistances (N m, N).</summary>
        public double MlRd { get { return Fy * bf * tf * (d - tf); } }
        public double VlRd { get { return Fy / Math.Sqrt(3) * tw * (d - tf); } }

        public double Ned { get; private set; }
        public int NedCombination { get; private set; }
        public double Ved { get; private set; }
        public int VedCombination { get; private set; }
        public double Med { get; private set; }
        public int MedCombination { get; private set; }
        public double Theta { get; private set; }
        public int ThetaCombination { get; private set; }
        public double ThetaMax { get; private set; }
        /// <summary>The ratio of the smaller to the larger end moment in the combination of MEd.</summary>
        public double Alpha { get; private set; }
        public int SectionClass { get; private set; }
        public int RequiredClass { get; private set; }

        public double NedRatio { get { return NplRd > 0 ? Ned / NplRd : double.PositiveInfinity; } }
        public double VlRdN { get { double n = NedRatio; return n > NedLimit ? VlRd * Math.Sqrt(Math.Max(1 - n * n, 0)) : VlRd; } }
        public double MlRdN { get { double n = NedRatio; return n > NedLimit ? MlRd * Math.Max(1 - n, 0) : MlRd; } }
        public double VedRatio { get { return VlRdN > 0 ? Ved / VlRdN : double.PositiveInfinity; } }
        public double MedRatio { get { return MlRdN > 0 ? Med / MlRdN : double.PositiveInfinity; } }

        /// <summary>Short links yield in shear, long ones in bending.</summary>
        public bool IsShort { get { return VlRd > 0 && Length <= 0.8 * (1 + Alpha) * MlRd / VlRd; } }

        /// <summary>The link's overstrength; infinite when it takes no force.</summary>
        public double Omega
        {
            get
            {
                if (IsShort)
                    return Ved > 0 ? 1.5 * VlRdN / Ved : double.PositiveInfinity;
                return Med > 0 ? 1.5 * MlRdN / Med : double.PositiveInfinity;
            }
        }

        /// <summary>Reads the forces and rotations over the combinations and checks the link.</summary>
        public void Check(List<int> combinations, int divisionPoints, DM2008DuctilityType ductility, double qx, double qy)
        {
            int combination;
            Ned = MaxAbs(robotApp, combinations, divisionPoints, f => f.FX, out combination);
            NedCombination = combination;
            Ved = MaxAbs(robotApp, combinations, divisionPoints, f => f.FZ, out combination);
            VedCombination = combination;
            Med = MaxAbs(robotApp, combinations, divisionPoints, f => f.MY, out combination);
            MedCombination = combination;
            Alpha = 0;
            if (MedCombination != 0)
            {
                double m1 = Math.Abs(Forces(robotApp, MedCombination, 0).MY), m2 = Math.Abs(Forces(robotApp, MedCombination, 1).MY);
                Alpha = Math.Max(m1, m2) > 0 ? Math.Min(m1, m2) / Math.Max(m1, m2) : 0;
            }

            Theta = 0;
            ThetaCombination = 0;
            double[] x = Direction;
            foreach (int c in combinations)
            {
                IRobotDisplacementData a = robotApp.Project.Structure.Results.Nodes.Displacements.Value(StartNode, c);
                IRobotDisplacementData b = robotApp.Project.Structure.Results.Nodes.Displacements.Value(EndNode, c);
                double[] u = { b.UX - a.UX, b.UY - a.UY, b.UZ - a.UZ };
                double along = u[0] * x[0] + u[1] * x[1] + u[2] * x[2];
                double[] across = { u[0] - along * x[0], u[1] - along * x[1], u[2] - along * x[2] };
                // The frame's horizontal direction: a horizontal link's axis, else the way its ends move apart.
                double[] h = Math.Abs(x[2]) < 0.5 ? x : across;
                double hl = Math.Sqrt(Sq(h[0]) + Sq(h[1]));
                double q = hl > 0 ? Math.Sqrt(Sq(qx * h[0] / hl) + Sq(qy * h[1] / hl)) : qx;
                double theta = Length > 0 ? q * Math.Sqrt(Sq(across[0]) + Sq(across[1]) + Sq(across[2])) / Length : 0;
                if (theta > Theta || ThetaCombination == 0)
                {
                    Theta = Math.Max(theta, Theta);
                    ThetaCombination = c;
                }
            }

            double eShort = VlRd > 0 ? 0.8 * (1 + Alpha) * MlRd / VlRd : 0;
            double eLong = VlRd > 0 ? 1.5 * (1 + Alpha) * MlRd / VlRd : 0;
            if (Length <= eShort)
                ThetaMax = ThetaShort;
            else if (Length >= eLong)
                ThetaMax = ThetaLong;
            else
                ThetaMax = ThetaShort + (ThetaLong - ThetaShort) * (Length - eShort) / (eLong - eShort);

            RequiredClass = ductility == DM2008DuctilityType.CDA ? 1 : 2;
            SectionClass = Classify();
            Verified = VedRatio <= 1 && MedRatio <= 1 && Theta <= ThetaMax && SectionClass > 0 && SectionClass <= RequiredClass;
        }

        /// <summary>The link's row on the selection page: number, section, length, material.</summary>
        public object[] ToDataGridViewLinkSelection(REXUnits units)
        {
            return new object[] { Definition, SectionName, FormatFunctions.FormatValue(units, Length, EUnitType.UT_Length, true), MaterialName };
        }

        /// <summary>The link's row on the check page: number, verified mark, NEd/Npl,Rd and its
        /// combination, VEd/Vl,Rd and its combination, MEd/Ml,Rd and its combination, θ, θmax and
        /// the combination of θ.</summary>
        public object[] ToDataGridViewLinkVerification(REXUnits units)
        {
            return new object[]
            {
                Definition,
                Verified ? Images.Verified : Images.NotVerified,
                Ratio(units, NedRatio), NedCombination.ToString(),
                Ratio(units, VedRatio), VedCombination.ToString(),
                Ratio(units, MedRatio), MedCombination.ToString(),
                Ratio(units, Theta), Ratio(units, ThetaMax), ThetaCombination.ToString(),
            };
        }

        /// <summary>The link's notes: its data, resistances, ratios, rotation and overstrength.</summary>
        public void CreateDetailedNotes(IXHTMLDocument doc, List<SLVCombination> slvCombinationsList, REXUnits units)
        {
            IXHTMLElement body = doc.Body;
            body.AddHeader(1, "Link " + Definition).AddAttribute("align", "center");
            body.AddLineBreak();
            IXHTMLTable table = body.AddBlockquote("").AddTable();
            table.Columns = 2;
            Row(table, "Section", SectionName + " (class " + (SectionClass > 0 ? SectionClass.ToString() : "n.a.") + ", required " + RequiredClass + ")");
            Row(table, "Material", MaterialName);
            Row(table, "e", FormatFunctions.FormatValue(units, Length, EUnitType.UT_Length, true) + (IsShort ? " (short)" : ""));
            Row(table, "Npl,Rd", FormatFunctions.FormatValue(units, NplRd, EUnitType.UT_Force, true));
            Row(table, "Vl,Rd", FormatFunctions.FormatValue(units, VlRdN, EUnitType.UT_Force, true));
            Row(table, "Ml,Rd", FormatFunctions.FormatValue(units, MlRdN, EUnitType.UT_Moment, true));
            Row(table, "NEd / Npl,Rd (" + Combination(slvCombinationsList, NedCombination) + ")", Ratio(units, NedRatio));
            Row(table, "VEd / Vl,Rd ≤ 1 (" + Combination(slvCombinationsList, VedCombination) + ")", Ratio(units, VedRatio));
            Row(table, "MEd / Ml,Rd ≤ 1 (" + Combination(slvCombinationsList, MedCombination) + ")", Ratio(units, MedRatio));
            Row(table, "θ ≤ θmax (" + Combination(slvCombinationsList, ThetaCombination) + ")", Ratio(units, Theta) + " / " + Ratio(units, ThetaMax));
            Row(table, "Ω", double.IsInfinity(Omega) ? "n.a." : Ratio(units, Omega));
            table.AddRow();
            table.get_Cell(table.Rows, 1).AddText("Verified");
            ImagesFunction.AddImageVerified(table.get_Cell(table.Rows, 2), Verified);
            table.AutoFormat(ROHTMLTableFormats.kTF_Arc);
        }

        /// <summary>EC3 table 5.2 for a double-T section in bending: flange outstand c/t against 9ε,
        /// 10ε, 14ε, web c/t against 72ε, 83ε, 124ε (ε = √(235 / fy)); 0 when unknown.</summary>
        private int Classify()
        {
            if (d <= 0 || bf <= 0 || tw <= 0 || tf <= 0 || Fy <= 0)
                return 0;
            double eps = Math.Sqrt(235e6 / Fy);
            return Math.Max(Grade((bf - tw) / 2 / tf, 9 * eps, 10 * eps, 14 * eps), Grade((d - 2 * tf) / tw, 72 * eps, 83 * eps, 124 * eps));
        }

        private static int Grade(double ratio, double limit1, double limit2, double limit3)
        {
            return ratio <= limit1 ? 1 : ratio <= limit2 ? 2 : ratio <= limit3 ? 3 : 4;
        }

        private static string Ratio(REXUnits units, double value)
        {
            return double.IsInfinity(value) ? "n.a." : FormatFunctions.FormatValue(units, value, EUnitType.UT_Coefficient, false);
        }

        private static string Combination(List<SLVCombination> list, int number)
        {
            foreach (SLVCombination c in list)
                if (c.Number == number)
                    return c.ToString();
            return number.ToString();
        }

        private static void Row(IXHTMLTable table, string name, string value)
        {
            table.AddRow();
            table.get_Cell(table.Rows, 1).AddText(name);
            table.get_Cell(table.Rows, 2).AddText(value);
        }

        private static double Sq(double v) { return v * v; }
    }
}
