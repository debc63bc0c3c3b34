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
    }
}
