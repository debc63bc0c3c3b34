using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// A part of an extension (data, results, managers) that reaches the extension through
    /// ThisExtension.
    /// </summary>
    public class REXExtensionObject
    {
        public REXExtensionObject(REXExtension Ext)
        {
            ThisExtension = Ext;
        }

        public REXExtension ThisExtension { get; protected set; }

        /// <summary>The application the extension belongs to.</summary>
        public REXApplication ThisApplication
        {
            get { return ThisExtension.ThisApplication; }
        }

        public REXContext ThisContext
        {
            get { return ThisExtension.Context; }
        }
    }
}
