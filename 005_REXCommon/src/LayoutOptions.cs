namespace REX.Common
{
    /// <summary>
    /// The bits of the framework window's options (REXLayout.ConstOptions) a module sets by name.
    /// </summary>
    public enum LayoutOptions
    {
        eModelVisible = 17,
        eButtonCostEstimate = 18,
    }
}
