/*
 * Declares no members beyond a constructor that passes the extension to its base.
 */
namespace REX.DSteelConnSplice.Main
{
    public class Structure : Common.REXExtensionObject
    {
        public Structure(Common.REXExtension Ext) : base(Ext)
        {
        }
    }
}
