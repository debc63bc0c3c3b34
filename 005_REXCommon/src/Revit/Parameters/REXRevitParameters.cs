using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// The extension's data kept with a CAD host element: SaveToHost writes the data (REXData.Save,
    /// in DataMode.Common, so the data's own serialize context applies) to the element under the
    /// extension's id, LoadFromHost reads it back, RemoveFromHost removes it.
    /// </summary>
    public class REXRevitParameters : REXExtensionObject
    {
        private const string FIELD_DATA = "Data";

        public REXRevitParameters(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The id an extension's data is stored under: the last part of its namespace
        /// (REX.DSteelConnColumnB: "DSteelConnColumnB").
        /// </summary>
        public static string ExtensionId(REXExtension Ext)
        {
            return Ext.GetType().Namespace.Split('.').Last();
        }

        public bool SaveToHost(Element Elem)
        {
            REXData data = ThisExtension.GetData();
            if (data == null)
                return false;
            BinaryWriter writer = REXSerialization.CreateBinaryWriter();
            bool result = data.Save(ref writer, REXData.DataMode.Common);
            writer.Flush();
            Elem.SetEntity(EntityName(), new Dictionary<string, object> { { FIELD_DATA, ((MemoryStream)writer.BaseStream).ToArray() } });
            return result;
        }

        /// <summary>
        /// Loads the data from what the element stores; false when it stores nothing for the
        /// extension.
        /// </summary>
        public bool LoadFromHost(Element Elem)
        {
            REXData data = ThisExtension.GetData();
            IDictionary<string, object> fields = Elem.GetEntity(EntityName());
            if (data == null || fields == null)
                return false;
            BinaryReader reader = new BinaryReader(new MemoryStream((byte[])fields[FIELD_DATA]));
            return data.Load(ref reader, REXData.DataMode.Common);
        }

        public bool RemoveFromHost(Element Elem)
        {
            return Elem.DeleteEntity(EntityName());
        }

        private string EntityName()
        {
            return "REX " + ExtensionId(ThisExtension);
        }
    }
}
