namespace DM2008Steel.DM2008GlobalCostants
{
    /// <summary>The moment diagram lateral buckling is checked for; stored as its number (1 or 2).</summary>
    public enum LateralBucklingDiagramType
    {
        Type1 = 1,
        Type2 = 2,
    }
}
