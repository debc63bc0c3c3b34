namespace REX.Common
{
    /// <summary>
    /// The framework window's options (REXLayout.ConstOptions) as flags: parts of the window to hide
    /// and what the module supports.
    /// </summary>
    [System.Flags]
    public enum EConstOptions : long
    {
        none = 0,
        hide_PageBorders = 1L << 20,
        hide_MenuPrint = 1L << 21,
        hide_ToolBarPrint = 1L << 22,
        prog__RegionalSettingsSupport = 1L << 23,
    }
}
