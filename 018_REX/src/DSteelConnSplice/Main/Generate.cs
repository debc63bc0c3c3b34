/*
 * Empty REXExtensionObject subclass whose constructor only forwards the extension argument.
 */
namespace REX.DSteelConnSplice.Main
{
    public class Generate : Common.REXExtensionObject
    {
        public Generate(Common.REXExtension Ext) : base(Ext)
        {
        }
    }
}
