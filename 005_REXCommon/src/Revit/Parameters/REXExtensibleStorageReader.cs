using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// Reads the named fields an IREXRevitData stored in the element's extensible storage, under
    /// the serialization type set by SetSerializationType.
    /// </summary>
    public class REXExtensibleStorageReader
    {
        private readonly Element m_Element;
        private readonly string m_ExtensionId;
        private long m_Type;

        internal REXExtensibleStorageReader(Element Elem, string ExtensionId)
        {
            m_Element = Elem;
            m_ExtensionId = ExtensionId;
        }

        /// <summary>
        /// The serialization type the next fields are read from.
        /// </summary>
        public void SetSerializationType(long Type)
        {
            m_Type = Type;
        }

        /// <summary>
        /// The field's value; a field the element does not hold under the current serialization
        /// type throws KeyNotFoundException.
        /// </summary>
        public T Read<T>(string Name)
        {
            IDictionary<string, object> fields = m_Element.GetEntity(REXRevitExtensibleStorage.EntityName(m_ExtensionId, m_Type));
            object value;
            if (fields == null || !fields.TryGetValue(Name, out value))
                throw new KeyNotFoundException("The element " + m_Element.Id + " holds no field " + Name + " of " + m_ExtensionId + " (serialization type " + m_Type + ").");
            return (T)value;
        }
    }
}
