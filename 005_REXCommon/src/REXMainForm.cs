namespace REX.Common
{
    /// <summary>
    /// An extension's main window.
    /// </summary>
    public class REXMainForm : REXExtensionForm
    {
        public REXMainForm()
        {
        }

        public REXMainForm(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
