namespace DM2008Steel.DM2008GlobalCostants
{
    /// <summary>
    /// The axes buckling is checked about: both (YZ), or only Y or Z. The concentric bracing pages
    /// (020) name them none (no single axis, the default YZ option), dirY and dirZ; those names share
    /// the values.
    /// </summary>
    public enum BucklingAxis
    {
        YZ = 0,
        none = YZ,

        Y = 1,
        dirY = Y,

        Z = 2,
        dirZ = Z,
    }
}
