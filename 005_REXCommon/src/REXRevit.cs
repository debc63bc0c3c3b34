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
