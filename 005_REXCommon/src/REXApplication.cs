using System;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// A module's application object: it owns the module's extension and answers the framework's
    /// questions about texts, version and identity.
    /// </summary>
    public abstract class REXApplication
    {
        /// <summary>
        /// The run context the framework created the module with; set by REXFoundationApplication.
        /// </summary>
        public REXContext Context { get; internal set; }

        /// <summary>
        /// The same run context; modules read the product type through this name.
        /// </summary>
        public REXContext Context2
        {
            get { return Context; }
        }

        public abstract REXExtension GetExtension();

        public virtual string GetText(string Name)
        {
            return GetExtension().OnGetText(Name);
        }

        public virtual string GetVersion(REXVersionType Version)
        {
            return "";
        }

        public virtual Guid GetUniqueId()
        {
            return Guid.Empty;
        }
    }
}
