using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GenericBar.BarEnums;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.Resources.Other;
using REX.Common;
using ROHTMLLib;
using RobotOM;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    /// <summary>
    /// A diagonal of a concentric bracing frame (X, V or single diagonal) and its check (NTC 2008
    /// §7.5.5): the design axial force NEd of the SLV combinations (the analysis host gives compression
    /// positive; X and single diagonals work in tension, so with the sign considered NEd is the largest
    /// tension, else the largest |N|) must not pass Npl,Rd; the non-dimensional slenderness
    /// λ = (β L / i) / (π √(E / fy)) must not pass 2, and for X diagonals of frames of more than two
    /// storeys must be at least 1.3. Ω = Npl,Rd / NEd is the diagonal's overstrength.
    /// </summary>
    public class DM2008ConcentricBracing : DM2008GenericBar.GenericBar
    {
        public const double E = 210e9;
        public const double LambdaMax = 2.0;
        public const double LambdaMinX = 1.3;

        private readonly RobotApplication robotApp;
        private double iy, iz, d, bf, tw, tf;

        public DM2008ConcentricBracing(RobotApplication robotApp, int barNumber, DM2008SteelElementType type)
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
                iy = data.GetValue(IRobotBarSectionDataValue.I_BSDV_IY);
                iz = data.GetValue(IRobotBarSectionDataValue.I_BSDV_IZ);
                double hw = d - 2 * tf;
                // A double-T section without its inertias: from its plates.
                if (iy <= 0)
                    iy = bf * Math.Pow(d, 3) / 12 - (bf - tw) * Math.Pow(hw, 3) / 12;
                if (iz <= 0)
                    iz = 2 * tf * Math.Pow(bf, 3) / 12 + hw * Math.Pow(tw, 3) / 12;
            }
            DM2008RobotSchema schema = new DM2008RobotSchema(robotApp);
            BetaY = Parse(schema, barNumber, "BetaY");
            BetaZ = Parse(schema, barNumber, "BetaZ");
            string value = "";
            schema.GetElementParameterValue(barNumber, "Landa", ref value);
            LambdaActive = value != "False";
            schema.GetElementParameterValue(barNumber, "OmegaConcActive", ref value);
            OmegaActive = value != "False";
        }

        public DM2008SteelElementType Type { get; private set; }
        public int Storey { get; set; }
        public double BetaY { get; private set; }
        public double BetaZ { get; private set; }
        /// <summary>The slenderness limits are checked (member parameter "Landa").</summary>
        public bool LambdaActive { get; private set; }
        /// <summary>The diagonal takes part in the Ω spread (member parameter "OmegaConcActive").</summary>
        public bool OmegaActive { get; private set; }

        public double Ned { get; private set; }
        public int NedCombination { get; private set; }
        public double NedOnNplRd { get { return NplRd > 0 ? Ned / NplRd : double.PositiveInfinity; } }
        public double LambdaY { get; private set; }
        public double LambdaZ { get; private set; }
        /// <summary>Npl,Rd / NEd; infinite when the diagonal takes no force.</summary>
        public double Omega { get { return Ned > 0 ? NplRd / Ned : double.PositiveInfinity; } }
        public SectionClass SectionClass { get; private set; }
        public bool MoreThanTwoStoreys { get; private set; }

        public bool ResistanceVerified { get { return NedOnNplRd <= 1; } }

        /// <summary>The slenderness within its limits (always when the check is off).</summary>
        public bool SlendernessVerified(bool moreThanTwoStoreys)
        {
            if (!LambdaActive)
                return true;
            double lambda = Math.Max(LambdaY, LambdaZ);
            if (lambda > LambdaMax)
                return false;
            return !(Type == DM2008SteelElementType.X_CONCENTRIC_BRACINGS && moreThanTwoStoreys && lambda < LambdaMinX);
        }

        /// <summary>Reads NEd over the combinations at the division points and checks the diagonal.</summary>
        public void Check(List<int> combinations, int divisionPoints, bool considerSignForTension, bool moreThanTwoStoreys)
        {
            MoreThanTwoStoreys = moreThanTwoStoreys;
            int combination;
            if (considerSignForTension && Type != DM2008SteelElementType.V_CONCENTRIC_BRACINGS)
                Ned = Math.Max(MaxAbs(robotApp, combinations, divisionPoints, f => Math.Max(-f.FX, 0), out combination), 0);
            else
                Ned = MaxAbs(robotApp, combinations, divisionPoints, f => f.FX, out combination);
            NedCombination = combination;

            double lambda1 = Fy > 0 ? Math.PI * Math.Sqrt(E / Fy) : 0;
            LambdaY = Slenderness(BetaY, iy, lambda1);
            LambdaZ = Slenderness(BetaZ, iz, lambda1);
            SectionClass = Classify();
            Verified = ResistanceVerified && SlendernessVerified(moreThanTwoStoreys);
        }

        /// <summary>The diagonal's row: number, verified mark, section, class, material, NEd/Npl,Rd, λy, λz.
        /// A slenderness outside its limits is marked with "!".</summary>
        public object[] ToDataGridViewResults(bool moreThanTwoStoreys, REXUnits units)
        {
            string mark = SlendernessVerified(moreThanTwoStoreys) ? "" : " !";
            return new object[]
            {
                Definition,
                Verified ? Images.Verified : Images.NotVerified,
                SectionName,
                ClassText,
                MaterialName,
                FormatFunctions.FormatValue(units, NedOnNplRd, EUnitType.UT_Coefficient, false),
                FormatFunctions.FormatValue(units, LambdaY, EUnitType.UT_Coefficient, false) + mark,
                FormatFunctions.FormatValue(units, LambdaZ, EUnitType.UT_Coefficient, false) + mark,
            };
        }

        /// <summary>The diagonal's notes: its data, the resistance, slenderness and Ω.</summary>
        public void CreateNotes(IXHTMLDocument doc, bool moreThanTwoStoreys, REXUnits units)
        {
            IXHTMLElement body = doc.Body;
            IXHTMLElement head = body.AddHeader(1, "Bracing " + Definition);
            head.AddAttribute("align", "center");
            body.AddLineBreak();
            IXHTMLTable table = body.AddBlockquote("").AddTable();
            table.Columns = 2;
            Row(table, "Type", ElementTypeFunctions.DM2008ElementTypeToGUIString(Type));
            Row(table, "Storey", Storey.ToString());
            Row(table, "Section", SectionName + " (class " + ClassText + ")");
            Row(table, "Material", MaterialName);
            Row(table, "Npl,Rd = A fy / γM0", FormatFunctions.FormatValue(units, NplRd, EUnitType.UT_Force, true));
            Row(table, "NEd (combination " + NedCombination + ")", FormatFunctions.FormatValue(units, Ned, EUnitType.UT_Force, true));
            Row(table, "NEd / Npl,Rd ≤ 1", FormatFunctions.FormatValue(units, NedOnNplRd, EUnitType.UT_Coefficient, false) + (ResistanceVerified ? "" : " !"));
            string limits = (Type == DM2008SteelElementType.X_CONCENTRIC_BRACINGS && moreThanTwoStoreys ? LambdaMinX.ToString(CultureInfo.InvariantCulture) + " ≤ " : "") + "λ ≤ " + LambdaMax.ToString(CultureInfo.InvariantCulture);
            Row(table, "λy, λz (" + limits + ")", FormatFunctions.FormatValue(units, LambdaY, EUnitType.UT_Coefficient, false) + ", " + FormatFunctions.FormatValue(units, LambdaZ, EUnitType.UT_Coefficient, false) + (SlendernessVerified(moreThanTwoStoreys) ? "" : " !"));
            Row(table, "Ω = Npl,Rd / NEd", Ned > 0 ? FormatFunctions.FormatValue(units, Omega, EUnitType.UT_Coefficient, false) : "n.a.");
            table.AddRow();
            table.get_Cell(table.Rows, 1).AddText("Verified");
            ImagesFunction.AddImageVerified(table.get_Cell(table.Rows, 2), Verified);
            table.AutoFormat(ROHTMLTableFormats.kTF_Arc);
        }

        /// <summary>Horizontal projection of the area on the global X (index 0) or Y (1) direction: A |cos|.</summary>
        public double HorizontalArea(int axis)
        {
            return A * Math.Abs(Direction[axis]);
        }

        public string ClassText
        {
            get { return SectionClass == SectionClass.Unknown ? "n.a." : ((int)SectionClass).ToString(); }
        }

        private double Slenderness(double beta, double inertia, double lambda1)
        {
            if (inertia <= 0 || A <= 0 || lambda1 <= 0)
                return 0;
            return beta * Length / Math.Sqrt(inertia / A) / lambda1;
        }

        /// <summary>EC3 table 5.2 for a double-T section in compression: flange outstand c/t against
        /// 9ε, 10ε, 14ε, web c/t against 33ε, 38ε, 42ε (ε = √(235 / fy)).</summary>
        private SectionClass Classify()
        {
            if (d <= 0 || bf <= 0 || tw <= 0 || tf <= 0 || Fy <= 0)
                return SectionClass.Unknown;
            double eps = Math.Sqrt(235e6 / Fy);
            int flange = Grade((bf - tw) / 2 / tf, 9 * eps, 10 * eps, 14 * eps);
            int web = Grade((d - 2 * tf) / tw, 33 * eps, 38 * eps, 42 * eps);
            return (SectionClass)Math.Max(flange, web);
        }

        private static int Grade(double ratio, double limit1, double limit2, double limit3)
        {
            return ratio <= limit1 ? 1 : ratio <= limit2 ? 2 : ratio <= limit3 ? 3 : 4;
        }

        /// <summary>β as the code parameters' bracings page (020) stores it: double.ToString() in the
        /// current culture.</summary>
        private static double Parse(DM2008RobotSchema schema, int bar, string name)
        {
            string text = "";
            schema.GetElementParameterValue(bar, name, ref text);
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) && value > 0 ? value : 1;
        }

        private static void Row(IXHTMLTable table, string name, string value)
        {
            table.AddRow();
            table.get_Cell(table.Rows, 1).AddText(name);
            table.get_Cell(table.Rows, 2).AddText(value);
        }
    }
}
