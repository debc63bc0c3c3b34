using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Tools the framework lends an extension.
    /// </summary>
    public class REXSystemTools
    {
        private readonly REXProgress progress = new REXProgress();

        /// <summary>
        /// The framework's progress bar.
        /// </summary>
        public IREXProgress Progress
        {
            get { return progress; }
        }

        /// <summary>
        /// The progress, under the name the connection modules call it by.
        /// </summary>
        public IREXProgress Prograss
        {
            get { return progress; }
        }
    }
}
