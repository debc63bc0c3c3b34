namespace REX.Common
{
    /// <summary>
    /// An extension's calculation results; saved and loaded like its data.
    /// </summary>
    public class REXResults : REXData
    {
        public REXResults(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
