namespace REX.NTC2008QCalculator
{
    /// <summary>
    /// The ductility class the saved q belongs to: none (non-dissipative), low (CDB) or high (CDA)
    /// for RC and steel; the kind of masonry for masonry.
    /// </summary>
    public enum DuctilityClass
    {
        None,
        CDB,
        CDA,
        MasonryAnyReinf,
        MasonryReinf,
        MasonryReinfCapDes
    }
}
