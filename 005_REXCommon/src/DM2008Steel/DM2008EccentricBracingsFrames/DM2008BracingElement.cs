using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.Resources.Other;
using REX.Common;
using ROHTMLLib;
using RobotOM;

namespace DM2008Steel.DM2008EccentricBracingsFrames
{
    /// <summary>
    /// A member of an eccentric bracing frame that is not a link (beam, column or diagonal), to be
    /// checked until the user unticks it, and its capacity design check (NTC 2008 §7.5.6): each force
    /// is taken as FEd = FEd,G + 1.1 γRd Ω FEd,E, FEd,G from the permanent cases and FEd,E the rest of
    /// the SLV combination, and the section must hold it: |NEd| / Npl,Rd + |My| / Mpl,y,Rd +
    /// |Mz| / Mpl,z,Rd ≤ 1, once for the points in compression (+, the host gives compression positive)
    /// and once for those in tension (−).
    /// </summary>
    public class DM2008BracingElement : DM2008GenericBar.GenericBar
    {
        public const double GammaOv = 1.25;

        private readonly RobotApplication robotApp;

        public DM2008BracingElement(RobotApplication robotApp, int barNumber, DM2008SteelElementType type)
            : base(robotApp, barNumber)
        {
            this.robotApp = robotApp;
            Type = type;
            ToBeChecked = true;
            Plus = new Result();
            Minus = new Result();
        }

        /// <summary>The governing design forces and ratio of one sign of the axial force.</summary>
        public class Result
        {
            public double Ned, Myed, Mzed, Ratio;
            public int Combination;
        }

        public DM2008SteelElementType Type { get; private set; }
        public bool ToBeChecked { get; set; }
        public double Omega { get; private set; }
        public double GammaRd { get; private set; }
        public Result Plus { get; private set; }
        public Result Minus { get; private set; }

        public void Check(List<int> combinations, List<int> permanentCases, int divisionPoints, double gammaRd, double omega)
        {
            Omega = omega;
            GammaRd = gammaRd;
            Plus = new Result();
            Minus = new Result();
            int points = Math.Max(divisionPoints, 2);
            double factor = 1.1 * gammaRd * omega;
            for (int i = 0; i < points; i++)
            {
                double ratio = (double)i / (points - 1);
                double ng = 0, myg = 0, mzg = 0;
                foreach (int g in permanentCases)
                {
                    IRobotBarForceData f = Forces(robotApp, g, ratio);
                    ng += f.FX;
                    myg += f.MY;
                    mzg += f.MZ;
                }
                foreach (int c in combinations)
                {
                    IRobotBarForceData f = Forces(robotApp, c, ratio);
                    double n = ng + factor * (f.FX - ng);
                    double my = myg + factor * (f.MY - myg);
                    double mz = mzg + factor * (f.MZ - mzg);
                    double value = Part(Math.Abs(n), NplRd) + Part(Math.Abs(my), MplyRd) + Part(Math.Abs(mz), MplzRd);
                    Result result = n >= 0 ? Plus : Minus;
                    if (value > result.Ratio || result.Combination == 0)
                    {
                        result.Ratio = Math.Max(value, result.Ratio);
                        result.Ned = n;
                        result.Myed = my;
                        result.Mzed = mz;
                        result.Combination = c;
                    }
                }
            }
            Verified = Plus.Ratio <= 1 && Minus.Ratio <= 1;
        }

        /// <summary>The element's row: tick, number, type, section, material, overstrength γov.</summary>
        public object[] ToDataGridViewElementSelection(REXUnits units)
        {
            return new object[] { ToBeChecked, Definition, ElementTypeFunctions.DM2008ElementTypeToGUIString(Type), SectionName, MaterialName, FormatFunctions.FormatValue(units, GammaOv, EUnitType.UT_Coefficient, false) };
        }

        /// <summary>The element's result row: number, verified mark, section, material, then for the
        /// compressed (+) and the tensioned (−) points NEd, My, Mz, combination and ratio.</summary>
        public object[] ToDataGridViewResults(REXUnits units)
        {
            List<object> row = new List<object> { Definition, Verified ? Images.Verified : Images.NotVerified, SectionName, MaterialName };
            foreach (Result r in new[] { Plus, Minus })
            {
                row.Add(FormatFunctions.FormatValue(units, r.Ned, EUnitType.UT_Force, false));
                row.Add(FormatFunctions.FormatValue(units, r.Myed, EUnitType.UT_Moment, false));
                row.Add(FormatFunctions.FormatValue(units, r.Mzed, EUnitType.UT_Moment, false));
                row.Add(r.Combination == 0 ? "-" : r.Combination.ToString());
                row.Add(r.Combination == 0 ? "-" : FormatFunctions.FormatValue(units, r.Ratio, EUnitType.UT_Coefficient, false));
            }
            return row.ToArray();
        }

        /// <summary>The element's notes: its data, the design forces with Ω and the ratios.</summary>
        public void CreateNotes(IXHTMLDocument doc, REXUnits units)
        {
            IXHTMLElement body = doc.Body;
            body.AddHeader(1, ElementTypeFunctions.DM2008ElementTypeToGUIString(Type) + " " + Definition).AddAttribute("align", "center");
            body.AddLineBreak();
            IXHTMLTable table = body.AddBlockquote("").AddTable();
            table.Columns = 2;
            Row(table, "Section", SectionName);
            Row(table, "Material", MaterialName);
            Row(table, "Npl,Rd", FormatFunctions.FormatValue(units, NplRd, EUnitType.UT_Force, true));
            Row(table, "Mpl,y,Rd, Mpl,z,Rd", FormatFunctions.FormatValue(units, MplyRd, EUnitType.UT_Moment, true) + ", " + FormatFunctions.FormatValue(units, MplzRd, EUnitType.UT_Moment, true));
            Row(table, "Ω, γRd", FormatFunctions.FormatValue(units, Omega, EUnitType.UT_Coefficient, false) + ", " + FormatFunctions.FormatValue(units, GammaRd, EUnitType.UT_Coefficient, false));
            Row(table, "FEd = FEd,G + 1.1 γRd Ω FEd,E", "");
            foreach (Result r in new[] { Plus, Minus })
            {
                if (r.Combination == 0)
                    continue;
                Row(table, (r == Plus ? "(+)" : "(-)") + " combination " + r.Combination, "NEd = " + FormatFunctions.FormatValue(units, r.Ned, EUnitType.UT_Force, true) + ", My = " + FormatFunctions.FormatValue(units, r.Myed, EUnitType.UT_Moment, true) + ", Mz = " + FormatFunctions.FormatValue(units, r.Mzed, EUnitType.UT_Moment, true));
                Row(table, "NEd/Npl,Rd + My/Mpl,y,Rd + Mz/Mpl,z,Rd ≤ 1", FormatFunctions.FormatValue(units, r.Ratio, EUnitType.UT_Coefficient, false));
            }
            table.AddRow();
            table.get_Cell(table.Rows, 1).AddText("Verified");
            ImagesFunction.AddImageVerified(table.get_Cell(table.Rows, 2), Verified);
            table.AutoFormat(ROHTMLTableFormats.kTF_Arc);
        }

        private static double Part(double value, double resistance)
        {
            if (value == 0)
                return 0;
            return resistance > 0 ? value / resistance : double.PositiveInfinity;
        }

        private static void Row(IXHTMLTable table, string name, string value)
        {
            table.AddRow();
            table.get_Cell(table.Rows, 1).AddText(name);
            table.get_Cell(table.Rows, 2).AddText(value);
        }
    }
}
