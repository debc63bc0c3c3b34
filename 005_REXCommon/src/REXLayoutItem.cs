using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common
{
    /// <summary>
    /// One page of an extension's window: its name, the text listed for it and the control shown
    /// when it is selected.
    /// </summary>
    public class REXLayoutItem
    {
        /// <summary>
        /// Where the page is placed.
        /// </summary>
        public enum LayoutType { Dialog, BOTTOM_WINDOW }

        public REXLayoutItem(LayoutType Type, string Name, string ParentName, string Text, long Level, Control Control, Image Image, int Index)
        {
            this.Type = Type;
            this.Name = Name;
            this.ParentName = ParentName;
            this.Text = Text;
            this.Level = Level;
            this.Control = Control;
            this.Image = Image;
            this.Index = Index;
            Visible = true;
        }

        public LayoutType Type { get; private set; }
        public string Name { get; private set; }
        public string ParentName { get; private set; }
        public string Text { get; set; }
        public long Level { get; private set; }
        public Control Control { get; private set; }
        public Image Image { get; private set; }
        public int Index { get; private set; }
        public bool Visible { get; set; }

        /// <summary>
        /// The framework's commands (by name) turned off while this page is shown.
        /// </summary>
        public List<string> DisableCommands { get; } = new List<string>();
    }
}
