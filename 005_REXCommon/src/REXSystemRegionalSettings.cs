using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// The regional settings part of REXSystem: the framework's regional settings the extension's
    /// preferences hold.
    /// </summary>
    public class REXSystemRegionalSettings
    {
        private readonly REXSystem m_System;

        public REXSystemRegionalSettings(REXSystem System)
        {
            m_System = System;
        }

        public REXRegionalSettings RegionalSettingsBase
        {
            get
            {
                REXExtension ext = m_System.Extension;
                REXRegionalSettings settings = ext != null ? ext.Preferences.PreferencesBase2.RegionalSettings as REXRegionalSettings : null;
                return settings ?? new REXRegionalSettings();
            }
        }
    }
}
