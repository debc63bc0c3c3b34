namespace REX.Common
{
    /// <summary>
    /// How the framework runs an extension: the kind of run and what the window does.
    /// </summary>
    public class REXExtensionContext
    {
        /// <summary>
        /// The kind of run the host asked for.
        /// </summary>
        public enum REXStandardRunContext { scNone, scConnectionEdit, REPORT, ConnectionGenerationModel, Diagram, Dispose, REXRun2, Forms }

        public REXExtensionContext()
        {
            Control = new REXExtensionControlContext();
        }

        public REXExtensionControlContext Control { get; private set; }
    }
}
