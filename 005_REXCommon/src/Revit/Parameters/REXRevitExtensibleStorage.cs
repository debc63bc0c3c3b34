using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// The extension's data in the element's extensible storage: the named fields its IREXRevitData
    /// writes, one entity for each serialization type, apart from other extensions' entities.
    /// </summary>
    public class REXRevitExtensibleStorage
    {
        /// <summary>
        /// Writes what the extension's data gives through IREXRevitData.OnSave; false when the data
        /// does not store itself so or fails.
        /// </summary>
        public bool Save(Element Elem, REXExtension Ext)
        {
            IREXRevitData data = Ext.GetData() as IREXRevitData;
            if (data == null)
                return false;
            REXExtensibleStorageWriter writer = new REXExtensibleStorageWriter();
            if (!data.OnSave(writer))
                return false;
            string id = REXRevitParameters.ExtensionId(Ext);
            List<long> types = StoredTypes(Elem, id).ToList();
            foreach (KeyValuePair<long, Dictionary<string, object>> fields in writer.Fields)
            {
                Elem.SetEntity(EntityName(id, fields.Key), fields.Value);
                if (!types.Contains(fields.Key))
                    types.Add(fields.Key);
            }
            SetStoredTypes(Elem, id, types);
            return true;
        }

        /// <summary>
        /// Lets the extension's data read what the element stores for the extension (through
        /// IREXRevitData.OnLoad); false, with the data untouched, when the element stores nothing.
        /// </summary>
        public bool Load(Element Elem, REXExtension Ext)
        {
            IREXRevitData data = Ext.GetData() as IREXRevitData;
            string id = REXRevitParameters.ExtensionId(Ext);
            if (data == null || !StoredTypes(Elem, id).Any())
                return false;
            return data.OnLoad(new REXExtensibleStorageReader(Elem, id));
        }

        /// <summary>
        /// Removes what the element stores for the extension under the serialization type.
        /// </summary>
        public bool RemoveData(Element Elem, REXExtension Ext, int SerialType)
        {
            string id = REXRevitParameters.ExtensionId(Ext);
            bool removed = Elem.DeleteEntity(EntityName(id, SerialType));
            SetStoredTypes(Elem, id, StoredTypes(Elem, id).Where(t => t != SerialType).ToList());
            return removed;
        }

        internal static string EntityName(string ExtensionId, long Type)
        {
            return "REX ES " + ExtensionId + " " + Type;
        }

        private static string IndexName(string ExtensionId)
        {
            return "REX ES " + ExtensionId;
        }

        /// <summary>
        /// The serialization types the element stores for the extension, kept in an entity of
        /// their own.
        /// </summary>
        private static IEnumerable<long> StoredTypes(Element Elem, string ExtensionId)
        {
            IDictionary<string, object> index = Elem.GetEntity(IndexName(ExtensionId));
            return index != null ? index.Values.Cast<long>() : Enumerable.Empty<long>();
        }

        private static void SetStoredTypes(Element Elem, string ExtensionId, List<long> Types)
        {
            if (Types.Count == 0)
                Elem.DeleteEntity(IndexName(ExtensionId));
            else
                Elem.SetEntity(IndexName(ExtensionId), Types.ToDictionary(t => t.ToString(), t => (object)t));
        }
    }
}
