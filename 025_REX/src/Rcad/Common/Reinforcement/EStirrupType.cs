namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// Values start at 1, so zero is not a valid stirrup type.
    /// </summary>
    public enum EStirrupType
    {
        Rectangular = 1,
        Round = 2,
        FreeShape = 3,
        Spring = 4   // nemel by v rbar nikdy nastat
    }
}
