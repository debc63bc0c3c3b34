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

        /// <summary>The run shows no window (a caller's own run of the module).</summary>
        public bool NoUI { get; set; }
    }
}
