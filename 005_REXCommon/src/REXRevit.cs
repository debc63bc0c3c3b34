using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using REX.Common.Revit.Parameters;

namespace REX.Common
{
    /// <summary>
    /// The CAD host as an extension sees it: the command data the host started the module with and
    /// its active document.
    /// </summary>
    public class REXRevit : REXExtensionObject
    {
        public REXRevit(REXExtension Ext)
            : base(Ext)
        {
            Parameters = new REXRevitParameters(Ext);
        }

        /// <summary>
        /// The extension's data kept with the host's elements.
        /// </summary>
        public REXRevitParameters Parameters { get; private set; }

        public ExternalCommandData CommandData()
        {
            object data;
            if (ThisExtension.Context != null && ThisExtension.Context.Product.Objects.TryGetValue("ExternalCommandData", out data))
                return data as ExternalCommandData;
            return null;
        }

        /// <summary>
        /// What the host's updater hands the module on a dynamic update (the changed elements);
        /// null outside an update.
        /// </summary>
        public UpdaterData UpdaterData()
        {
            object data;
            if (ThisExtension.Context != null && ThisExtension.Context.Product.Objects.TryGetValue("UpdaterData", out data))
                return data as UpdaterData;
            return null;
        }

        public Document ActiveDocument
        {
            get
            {
                ExternalCommandData data = CommandData();
                return data != null && data.Application.ActiveUIDocument != null ? data.Application.ActiveUIDocument.Document : null;
            }
        }
    }
}
