using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.Common
{
    /// <summary>
    /// The framework window's commands as an extension sees them.
    /// </summary>
    public class REXUI
    {
        private readonly List<string> hidden = new List<string>();

        /// <summary>
        /// The window the extension is shown in, while it is shown.
        /// </summary>
        public Form MainForm { get; internal set; }

        public IList<string> HiddenCommands
        {
            get { return hidden; }
        }

        public void HideCommand(string Name)
        {
            if (!hidden.Contains(Name))
                hidden.Add(Name);
        }
    }
}
