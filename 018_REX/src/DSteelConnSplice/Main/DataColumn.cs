/*
 * Adds no members; its constructor just hands the extension to the base.
 */
namespace REX.DSteelConnSplice.Main
{
    public class DataColumn : Common.REXExtensionObject
    {
        public DataColumn(Common.REXExtension Ext) : base(Ext)
        {
        }
    }
}
