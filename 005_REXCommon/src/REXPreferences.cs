using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// The user's preferences: the unit system and the regional settings (catalogues). The
    /// framework applies a changed unit system in REXExtension.OnPreferencesChanged.
    /// </summary>
    public class REXPreferences
    {
        public REXPreferences()
        {
            PreferencesBase2 = new REXPreferencesBase2();
        }

        public REXUnitsSystemType UnitsSystem { get; set; }

        public REXPreferencesBase2 PreferencesBase2 { get; private set; }
    }
}
