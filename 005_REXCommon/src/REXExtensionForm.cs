using System.Windows.Forms;

namespace REX.Common
{
    /// <summary>
    /// An extension's own window; the framework shows its pages and takes its title.
    /// </summary>
    public class REXExtensionForm : Form
    {
        public REXExtensionForm()
        {
        }

        public REXExtensionForm(REXExtension Ext)
        {
            ThisExtension = Ext;
        }

        public REXExtension ThisExtension { get; set; }
    }
}
