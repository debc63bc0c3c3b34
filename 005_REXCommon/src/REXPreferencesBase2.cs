using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// The regional part of REXPreferences.
    /// </summary>
    public class REXPreferencesBase2
    {
        public REXPreferencesBase2()
        {
            RegionalSettings = new REXRegionalSettings();
        }

        public IREXRegionalSettings RegionalSettings { get; set; }
    }
}
