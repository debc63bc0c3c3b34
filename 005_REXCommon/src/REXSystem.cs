namespace REX.Common
{
    /// <summary>
    /// The framework's services as an extension sees them.
    /// </summary>
    public class REXSystem
    {
        public REXSystem()
        {
            SystemBase = new REXSystemBase();
        }

        public REXSystemBase SystemBase { get; private set; }
    }
}
