using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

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
        }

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
