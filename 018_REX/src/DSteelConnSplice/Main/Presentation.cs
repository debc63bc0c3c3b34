/*
 * Its only member is a constructor forwarding the extension to REXExtensionObject.
 */
namespace REX.DSteelConnSplice.Main
{
    public class Presentation : Common.REXExtensionObject
    {
        public Presentation(Common.REXExtension Ext) : base(Ext)
        {
        }
    }
}
