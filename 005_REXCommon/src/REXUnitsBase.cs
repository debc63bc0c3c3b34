using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>The display settings of each category in the current unit system.</summary>
    public class REXUnitsBase
    {
        private readonly REXUnits owner;

        internal REXUnitsBase(REXUnits owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The decimal separator values are shown with (the engine's).
        /// </summary>
        public string DecimalSeparatorDisplay { get { return owner.Engine.DecimalSeparator; } set { owner.Engine.DecimalSeparator = value; } }

        public REXUnitsDisplayTypes DisplayType(string unitName) { return REXUnits.GetCategory(unitName).DisplayType; }

        /// <summary>The rounding increment in display units.</summary>
        public double Precision(string unitName, double power)
        {
            REXUnitsCategorySettingsEventArgs host = owner.HostSettings(unitName);
            if (host != null)
                return host.Precision;
            REXUnits.Category category = REXUnits.GetCategory(unitName);
            return owner.System == REXUnitsSystemType.IMPERIAL ? category.ImperialPrecision : category.MetricPrecision;
        }

        public bool Exponential(string unitName) { return false; }

        /// <summary>The display unit's symbol ("mm"), with the power after it ("mm2").</summary>
        public string DisplayName(string unitName) { return owner.DisplayName(unitName); }
        public string DisplayName(string unitName, double power) { return owner.DisplayName(unitName, power); }
    }
}
