using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using REX.Common.Revit.Parameters;

namespace REX.Common.Revit.Storage
{
	/// <summary>
	/// The header an extension keeps on a CAD host element beside its data: whether the
	/// element's bars follow changes of the element (EnableDynamicUpdate, on where no header is
	/// stored). Read when made; written when disposed unless ReadOnly.
	/// </summary>
	public class REXStorageExtensionHeader : IDisposable
	{
		private const string FIELD_DYNAMIC_UPDATE = "EnableDynamicUpdate";
		private readonly Element m_Element;
		private readonly string m_Name;

		/// <param name="Create">Unused: a header missing on the element is made on the first write.</param>
		public REXStorageExtensionHeader(Element Elem, REXExtension Ext, bool Create, bool ReadOnly)
		{
			m_Element = Elem;
			m_Name = "REX Header " + REXRevitParameters.ExtensionId(Ext);
			this.ReadOnly = ReadOnly;
			IDictionary<string, object> fields = Elem.GetEntity(m_Name);
			EnableDynamicUpdate = fields == null || !fields.ContainsKey(FIELD_DYNAMIC_UPDATE) || (bool)fields[FIELD_DYNAMIC_UPDATE];
		}

		public bool ReadOnly { get; set; }
		public bool EnableDynamicUpdate { get; set; }

		public void Dispose()
		{
			if (!ReadOnly)
				m_Element.SetEntity(m_Name, new Dictionary<string, object> { { FIELD_DYNAMIC_UPDATE, EnableDynamicUpdate } });
		}
	}
}
