namespace REX.Common
{
    /// <summary>
    /// Constants the modules hand to the extension framework.
    /// </summary>
    public static class REXConst
    {
        /// <summary>
        /// The engine version a module asks the framework environment for.
        /// </summary>
        public const string ENG_DedicatedVersionName = "Modules";
    }
}
