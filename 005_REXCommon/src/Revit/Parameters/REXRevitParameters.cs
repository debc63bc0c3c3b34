using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using REX.Common.Revit.Storage;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// The extension's data kept with a CAD host element: SaveToHost writes the data (REXData.Save,
    /// in DataMode.Common, so the data's own serialize context applies) to the element under the
    /// extension's id, LoadFromHost reads it back, RemoveFromHost removes it. State tells whether an
    /// element holds the extension's data; GetExtensionsIdFromElement which extensions store data on
    /// it; SetHostId links an element (the host's analytical model) to the element whose data it
    /// goes with.
    /// </summary>
    public class REXRevitParameters : REXExtensionObject, IREXStorageGeneral<Element>
    {
        private const string HOST_LINK = "REX Host";
        private const string FIELD_HOST = "HostId";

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

        /// <summary>
        /// Required when the element holds the extension's data (here or in its extensible
        /// storage), ABSENT when it holds none.
        /// </summary>
        public REXParameter.ParameterState State(Element Elem)
        {
            return ExtensionIds(Elem).Contains(ExtensionId(ThisExtension)) ? REXParameter.ParameterState.Required : REXParameter.ParameterState.ABSENT;
        }

        public List<string> GetExtensionsIdFromElement(Element Elem, ref List<Element> Elements)
        {
            if (Elements == null)
                Elements = new List<Element>();
            Elements.Add(Elem);
            return ExtensionIds(Elem);
        }

        /// <summary>Marks the related element as going with the host element.</summary>
        public void SetHostId(Element Host, Element Related)
        {
            Related.SetEntity(HOST_LINK, new Dictionary<string, object> { { FIELD_HOST, Host.Id.IntegerValue } });
        }

        /// <summary>
        /// The ids of the extensions storing data on the element: the names of its "REX id" and
        /// "REX ES id type" entries.
        /// </summary>
        public static List<string> ExtensionIds(Element Elem)
        {
            List<string> ids = new List<string>();
            foreach (string name in Elem.EntityNames)
            {
                string[] parts = name.Split(' ');
                string id = null;
                if (parts.Length == 2 && parts[0] == "REX" && parts[1] != "Host")
                    id = parts[1];
                else if (parts.Length >= 3 && parts[0] == "REX" && parts[1] == "ES")
                    id = parts[2];
                if (id != null && !ids.Contains(id))
                    ids.Add(id);
            }
            return ids;
        }

        private string EntityName()
        {
            return "REX " + ExtensionId(ThisExtension);
        }
    }
}
