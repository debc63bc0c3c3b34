namespace REX.Common
{
    /// <summary>
    /// The error list and tools of REXSystem.
    /// </summary>
    public class REXSystemBase
    {
        public REXSystemBase()
        {
            Errors = new REXErrors();
            Tools = new REXSystemTools();
        }

        public REXErrors Errors { get; private set; }

        public REXSystemTools Tools { get; private set; }
    }
}
