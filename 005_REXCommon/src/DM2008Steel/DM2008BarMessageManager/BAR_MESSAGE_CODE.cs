namespace DM2008Steel.DM2008BarMessageManager
{
    /// <summary>What a message about a bar tells.</summary>
    public enum BAR_MESSAGE_CODE
    {
        /// <summary>The bar's section is not one the DM2008 checks accept.</summary>
        BAR_WARNING_DM2008_SECTION_NOT_VALID = 0,
    }
}
