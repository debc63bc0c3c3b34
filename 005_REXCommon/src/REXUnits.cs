using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Unit conversions. Values are kept in base units (SI: m, N, Pa, rad, kg); each unit category
    /// ("UC_Length" …) has a display unit per unit system, and each host an interface unit (the CAD
    /// host keeps lengths in feet; the analysis host and named contexts use SI). A power raises a
    /// unit ("UC_SectionDim 2" is an area).
    /// </summary>
    public class REXUnits
    {
            /// <summary>A unit: its symbol and how many base units one of it is.</summary>
        internal class Unit
        {
            public Unit(string symbol, double factor) { Symbol = symbol; Factor = factor; }
            public string Symbol;
            public double Factor;
        }

        /// <summary>A category: display units (metric, imperial), the CAD host's interface unit, the
        /// rounding increment of each display unit, and how it is shown.</summary>
        internal class Category
        {
            public Unit Metric, Imperial, Revit;
            public double MetricPrecision, ImperialPrecision;
            public REXUnitsDisplayTypes DisplayType = REXUnitsDisplayTypes.PT_FT_IN;
        }

        private static readonly Dictionary<string, Unit> units = new Dictionary<string, Unit>();
        private static readonly Dictionary<string, Category> categories = new Dictionary<string, Category>();
        /// <summary>The analysis host's unit type of a category (its ExternalUnitId there; none for the others).</summary>
        private static readonly Dictionary<string, string> hostUnits = new Dictionary<string, string>
        {
            { "UC_Length", "I_UT_LENGTH" }, { "UC_SectionDim", "I_UT_SECTION_DIMENSION" },
        };
        private static readonly Category none = new Category { Metric = U(""), Imperial = U(""), Revit = U(""), MetricPrecision = 0.01, ImperialPrecision = 0.01 };

        static REXUnits()
        {
            foreach (string[] u in new[] {
                new[] { "", "1" }, new[] { "m", "1" }, new[] { "cm", "0.01" }, new[] { "mm", "0.001" }, new[] { "ft", "0.3048" }, new[] { "in", "0.0254" },
                new[] { "rad", "1" }, new[] { "deg", "0.017453292519943295" }, new[] { "N", "1" }, new[] { "kN", "1000" }, new[] { "kip", "4448.2216152605" },
                new[] { "kN*m", "1000" }, new[] { "kip*ft", "1355.8179483314" }, new[] { "Pa", "1" }, new[] { "MPa", "1000000" }, new[] { "ksi", "6894757.2931684" },
                new[] { "kN/m", "1000" }, new[] { "kip/ft", "14593.902937206" }, new[] { "kg", "1" }, new[] { "lb", "0.45359237" }, new[] { "s", "1" }, new[] { "%", "0.01" } })
                units[u[0]] = new Unit(u[0], double.Parse(u[1], global::System.Globalization.CultureInfo.InvariantCulture));

            Add("m", 0.001, "ft", 0.001, "ft", "UC_Length", "UC_StructureDim", "UC_Elevation", "UC_Coordinate", "UC_Station", "UC_AngleLen", "UC_Displacement");
            Add("mm", 1, "in", 0.01, "ft", "UC_SectionDim", "UC_SectionDiam", "UC_BarDiameter", "UC_CoverChar", "UC_Spacing", "UC_ConnectionDim", "UC_CrackWidth", "UC_SecDimDistLen", "UC_DispDistLen", "UC_SectionChar");
            Add("deg", 0.1, "deg", 0.1, "rad", "UC_Angle", "UC_Rotation");
            Add("kN", 0.01, "kip", 0.01, "N", "UC_Force");
            Add("kN*m", 0.01, "kip*ft", 0.01, "N*m", "UC_Moment");
            Add("MPa", 0.01, "ksi", 0.001, "Pa", "UC_Stress", "UC_Pressure");
            Add("kN/m", 0.01, "kip/ft", 0.01, "N", "UC_ForceDistLen");
            Add("kg", 0.01, "lb", 0.01, "kg", "UC_Mass");
            Add("s", 0.01, "s", 0.01, "s", "UC_Time");
            Add("%", 0.01, "%", 0.01, "%", "UC_Percent");
            Add("", 0.001, "", 0.001, "", "UC_Number");
            Add("", 1, "", 1, "", "UC_Integer");
            Add("", 0.01, "", 0.01, "", "UC_Coefficient", "UC_Coeff");
        }

        private static Unit U(string symbol) { return units.ContainsKey(symbol) ? units[symbol] : new Unit(symbol, 1); }

        private static void Add(string metric, double metricPrecision, string imperial, double imperialPrecision, string revit, params string[] names)
        {
            foreach (string name in names)
                categories[name] = new Category { Metric = U(metric), Imperial = U(imperial), Revit = U(revit), MetricPrecision = metricPrecision, ImperialPrecision = imperialPrecision };
        }

        private readonly REXEngineUnits engine;

        /// <summary>Units over the engine's settings; the categories are made known to the engine. A
        /// category the host has set (its "Units" and Precision, see SetCategories) shows in the host's unit.</summary>
        public REXUnits(REXEngineUnits engine)
        {
            this.engine = engine;
            UnitsBase = new REXUnitsBase(this);
            foreach (string name in categories.Keys)
                if (!engine.Categories.ContainsKey(name))
                {
                    string host;
                    engine.Categories[name] = new REXUnitsCategorySettingsEventArgs { Name = name, ExternalUnitId = hostUnits.TryGetValue(name, out host) ? host : null };
                }
        }

        /// <summary>The unit system the display units follow (the engine's).</summary>
        public REXUnitsSystemType System { get { return engine.System; } set { engine.System = value; } }
        public REXUnitsBase UnitsBase { get; private set; }
        internal REXEngineUnits Engine { get { return engine; } }

        /// <summary>The category name of a unit kind ("" for text).</summary>
        public static string GetUnitName(EUnitType type)
        {
            switch (type)
            {
                case EUnitType.UT_Length: return "UC_Length";
                case EUnitType.UT_SectionDim: return "UC_SectionDim";
                case EUnitType.UT_Angle: return "UC_Angle";
                case EUnitType.UT_Force: return "UC_Force";
                case EUnitType.UT_Moment: return "UC_Moment";
                case EUnitType.UT_Stress: return "UC_Stress";
                case EUnitType.UT_Number: return "UC_Number";
                case EUnitType.UT_Integer: return "UC_Integer";
                case EUnitType.UT_Coefficient: return "UC_Coefficient";
                case EUnitType.UT_SectionArea: return "UC_SectionArea";
                case EUnitType.UT_Mass: return "UC_Mass";
                case EUnitType.UT_Percent: return "UC_Percent";
                default: return "";
            }
        }

        internal static Category GetCategory(string name)
        {
            Category category;
            if (name != null && categories.TryGetValue(name, out category))
                return category;
            if (name == "UC_SectionArea" || name == "UC_Surface")
                return categories["UC_SectionDim"];
            return none;
        }

        /// <summary>The category's settings as the host set them; null when it set none.</summary>
        internal REXUnitsCategorySettingsEventArgs HostSettings(string name)
        {
            REXUnitsCategorySettingsEventArgs e;
            if (name == "UC_SectionArea" || name == "UC_Surface")
                name = "UC_SectionDim";
            return name != null && engine.Categories.TryGetValue(name, out e) && e.Data.ContainsKey("Units") ? e : null;
        }

        internal Unit DisplayUnit(string name)
        {
            REXUnitsCategorySettingsEventArgs host = HostSettings(name);
            if (host != null)
                return U(((string)host.Data["Units"]).Replace(';', '*'));
            Category category = GetCategory(name);
            return System == REXUnitsSystemType.IMPERIAL ? category.Imperial : category.Metric;
        }

        private static double Power(Unit unit, double power) { return global::System.Math.Pow(unit.Factor, power); }

        /// <summary>Power 2 for the area categories that carry no power in their name.</summary>
        private static double Scale(string name, double power) { return name == "UC_SectionArea" || name == "UC_Surface" ? 2 * power : power; }

        private static Unit InterfaceUnit(string name, REXInterfaceType type)
        {
            return type == REXInterfaceType.RevitNative ? GetCategory(name).Revit : units[""];
        }

        // Display <-> base
        public double Base(double value, string unitName, double power) { return value * Power(DisplayUnit(unitName), Scale(unitName, power)); }
        public double Display(double value, string unitName, double power) { return value / Power(DisplayUnit(unitName), Scale(unitName, power)); }
        public double Base(double value, EUnitType type) { return Base(value, GetUnitName(type), 1); }
        public double Base(double value, EUnitType type, double power) { return Base(value, GetUnitName(type), power); }
        public double Display(double value, EUnitType type) { return Display(value, GetUnitName(type), 1); }
        public double Display(double value, EUnitType type, double power) { return Display(value, GetUnitName(type), power); }

        // Interface <-> base: the CAD host keeps lengths in feet; the analysis host and named contexts use SI.
        public double Base(double value, string unitName, double power, REXInterfaceType type) { return value * Power(InterfaceUnit(unitName, type), Scale(unitName, power)); }
        public double Base(double value, string unitName, double power, string interfaceName) { return value; }
        public double Interface(double value, string unitName, double power, REXInterfaceType type) { return value / Power(InterfaceUnit(unitName, type), Scale(unitName, power)); }
        public double Interface(double value, string unitName, double power, string interfaceName) { return value; }
        public double Base(double value, EUnitType type, REXInterfaceType interfaceType) { return Base(value, GetUnitName(type), 1, interfaceType); }
        public double Base(double value, EUnitType type, double power, REXInterfaceType interfaceType) { return Base(value, GetUnitName(type), power, interfaceType); }
        public double Interface(double value, EUnitType type, REXInterfaceType interfaceType) { return Interface(value, GetUnitName(type), 1, interfaceType); }
        public double Interface(double value, EUnitType type, double power, REXInterfaceType interfaceType) { return Interface(value, GetUnitName(type), power, interfaceType); }

        /// <summary>Interface type the units follow when none is named: the product's.</summary>
        public REXInterfaceType InterfaceType { get; set; }
        public double BaseFromInterface(double value, EUnitType type) { return Base(value, type, InterfaceType); }
        public double BaseFromInterface(double value, EUnitType type, double power) { return Base(value, type, power, InterfaceType); }
        public double InterfaceFromBase(double value, EUnitType type) { return Interface(value, type, InterfaceType); }
        public double Interface(double value, EUnitType type) { return Interface(value, type, InterfaceType); }

        // Interface -> display
        public double I2D(double value, string unitName, double power, REXInterfaceType type) { return Display(Base(value, unitName, power, type), unitName, power); }
        public double I2D(double value, string unitName, double power, string interfaceName) { return Display(Base(value, unitName, power, interfaceName), unitName, power); }
        public double I2D(double value, string unitName, REXInterfaceType type) { return I2D(value, unitName, 1, type); }

        /// <summary>A display value as text: rounded to the unit's precision, with as many decimals as
        /// the precision has, and the engine's decimal separator.</summary>
        public string FormatDisplayValue(string unitName, double displayValue)
        {
            double precision = UnitsBase.Precision(unitName, 1);
            int decimals = precision > 0 && precision < 1 ? (int)global::System.Math.Round(-global::System.Math.Log10(precision)) : 0;
            if (precision > 0)
                displayValue = global::System.Math.Round(displayValue / precision) * precision;
            string text = displayValue.ToString("F" + decimals, global::System.Globalization.CultureInfo.InvariantCulture);
            return text.Replace(".", UnitsBase.DecimalSeparatorDisplay);
        }

        // By unit symbol ("mm", "kN" …)
        public double CalculateToBase(double value, double power, string unitDefinition) { return value * Power(U(unitDefinition), power); }
        public double CalculateFromBase(double value, double power, string unitDefinition) { return value / Power(U(unitDefinition), power); }

        /// <summary>The display unit's symbol ("mm").</summary>
        public string DisplayName(string unitName) { return DisplayName(unitName, 1); }

        /// <summary>The display unit's symbol of the unit type.</summary>
        public string DisplayName(EUnitType type) { return DisplayName(GetUnitName(type), 1); }

        /// <summary>The display unit's symbol, with the power after it ("mm2").</summary>
        public string DisplayName(string unitName, double power)
        {
            string symbol = DisplayUnit(unitName).Symbol;
            double scaled = Scale(unitName, power);
            return symbol.Length > 0 && scaled != 1 ? symbol + scaled : symbol;
        }

        /// <summary>A base value as text in the display unit, rounded to the category's increment,
        /// with the unit symbol after it when withUnit.</summary>
        public string DisplayTextFromBase(double value, EUnitType type, bool withUnit) { return DisplayTextFromBase(value, type, 1, withUnit); }

        public string DisplayTextFromBase(double value, EUnitType type, double power, bool withUnit)
        {
            string name = GetUnitName(type);
            double display = Display(value, name, power);
            double increment = UnitsBase.Precision(name, power);
            int decimals = increment > 0 ? global::System.Math.Max(0, (int)global::System.Math.Ceiling(-global::System.Math.Log10(increment) - 1e-9)) : 2;
            string text = global::System.Math.Round(display, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, global::System.Globalization.CultureInfo.InvariantCulture);
            string separator = UnitsBase.DecimalSeparatorDisplay;
            if (!string.IsNullOrEmpty(separator))
                text = text.Replace(".", separator);
            string symbol = DisplayName(name, power);
            return withUnit && symbol.Length > 0 ? text + " " + symbol : text;
        }
    }
}
