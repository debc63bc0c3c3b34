using System.Windows.Forms;

namespace REX.Common
{
    /// <summary>
    /// A page or part of a page of an extension's window.
    /// </summary>
    public class REXExtensionControl : UserControl
    {
        public REXExtensionControl()
        {
        }

        public REXExtensionControl(REXExtension Ext)
        {
            ThisExtension = Ext;
        }

        public REXExtension ThisExtension { get; set; }
    }
}
