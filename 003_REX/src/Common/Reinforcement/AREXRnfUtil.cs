namespace REX.Common.Reinforcement
{
    /// <summary>
    /// Helpers of the reinforcement managers (point lists, tolerances). The shape-code tables only
    /// create it; the members the managers call belong here.
    /// </summary>
    public class AREXRnfUtil
    {
        public AREXRnfUtil()
        {
        }
    }
}
