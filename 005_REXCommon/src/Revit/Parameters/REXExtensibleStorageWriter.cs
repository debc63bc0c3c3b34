using System.Collections.Generic;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// Collects the named fields an IREXRevitData writes for the element's extensible storage.
    /// Fields are grouped by serialization type (SetSerializationType before Write); each type is
    /// stored apart, so it can be read and removed on its own.
    /// </summary>
    public class REXExtensibleStorageWriter
    {
        private readonly Dictionary<long, Dictionary<string, object>> m_Fields = new Dictionary<long, Dictionary<string, object>>();
        private long m_Type;

        /// <summary>
        /// The serialization type the next fields are written under.
        /// </summary>
        public void SetSerializationType(long Type)
        {
            m_Type = Type;
        }

        /// <summary>
        /// A list of values under the name.
        /// </summary>
        public void Write<T>(string Name, IList<T> Values)
        {
            Write<IList<T>>(Name, new List<T>(Values));
        }

        public void Write<T>(string Name, T Value)
        {
            Dictionary<string, object> fields;
            if (!m_Fields.TryGetValue(m_Type, out fields))
                m_Fields[m_Type] = fields = new Dictionary<string, object>();
            fields[Name] = Value;
        }

        /// <summary>
        /// The fields written, by serialization type.
        /// </summary>
        internal IDictionary<long, Dictionary<string, object>> Fields
        {
            get { return m_Fields; }
        }
    }
}
