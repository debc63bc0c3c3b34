namespace DM2008Steel.DM2008GlobalCostants
{
    /// <summary>
    /// The ductility class of the structure: high (CDA) or low (CDB). The eccentric bracing checks
    /// (001) name them CDCC and CCCM; those names share the values.
    /// </summary>
    public enum DM2008DuctilityType
    {
        CDA = 0,
        CDCC = CDA,

        CDB = 1,
        CCCM = CDB,
    }
}
