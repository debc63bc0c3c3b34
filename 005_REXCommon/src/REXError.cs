/*
 * Holds one reported error, as REXErrors.AddError creates it: its name, text, source object and
 * level, each set once by the constructor.
 */
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// One error of REXErrors.
    /// </summary>
    public class REXError
    {
        /// <summary>
        /// Stores the arguments as given, so a null name, text or source stays null.
        /// </summary>
        public REXError(string Name, string Text, object Source, REXErrorLevel Level)
        {
            this.Name = Name;
            this.Text = Text;
            this.Source = Source;
            this.Level = Level;
        }

        public string Name { get; private set; }
        public string Text { get; private set; }
        public object Source { get; private set; }
        public REXErrorLevel Level { get; private set; }
    }
}
