namespace DM2008Steel.DM2008GlobalFunctions
{
    /// <summary>
    /// The members of an eccentric bracing frame, as the bracing checks see them
    /// (EccentricBracingsFunctions.BracingTypeToSteelElementType names it from this namespace).
    /// </summary>
    public enum EccentricBracingElementType
    {
        BEAM = 0,
        COLUMN = 1,
        DIAGONAL = 2,
    }
}
