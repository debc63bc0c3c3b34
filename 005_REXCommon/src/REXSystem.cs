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

        /// <summary>
        /// The extension whose window the system captions; set by the extension.
        /// </summary>
        internal REXExtension Extension { get; set; }

        /// <summary>
        /// Gives the framework's window the title of the extension's form.
        /// </summary>
        public void SetCaption()
        {
            if (Extension == null || Extension.UI.MainForm == null)
                return;
            REXExtensionForm form = Extension.GetForm();
            if (form != null)
                Extension.UI.MainForm.Text = form.Text;
        }
    }
}
