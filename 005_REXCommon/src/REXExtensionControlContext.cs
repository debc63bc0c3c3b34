namespace REX.Common
{
    /// <summary>
    /// The run settings of REXExtensionContext.
    /// </summary>
    public class REXExtensionControlContext
    {
        public REXExtensionControlContext()
        {
            RunContext = "";
            ShowErrorsDialog = true;
        }

        public REXExtensionContext.REXStandardRunContext StandardRunContext { get; set; }

        /// <summary>
        /// The host's named run ("" for a normal run).
        /// </summary>
        public string RunContext { get; set; }

        public bool ShowErrorsDialog { get; set; }

        public bool RegionalSettingsSupport { get; set; }

        /// <summary>
        /// The extension is run by another tool through its API (no window of its own).
        /// </summary>
        public bool APIContext { get; set; }

        /// <summary>
        /// No user interface: no messages or questions are shown.
        /// </summary>
        public bool NoUI { get; set; }
    }
}
