// Stand-in for the CAD host's element-attached data (Autodesk.Revit.DB): the host keeps data that
// add-ins attach to an element with the element, apart from its parameters. Here each entry is a
// named set of fields; it goes when the element is deleted.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
	public partial class Element
	{
		private readonly Dictionary<string, Dictionary<string, object>> entities = new Dictionary<string, Dictionary<string, object>>();

		/// <summary>The names data is stored under.</summary>
		public IEnumerable<string> EntityNames { get { return new List<string>(entities.Keys); } }

		/// <summary>A copy of the fields stored under the name, or null when none are.</summary>
		public IDictionary<string, object> GetEntity(string name)
		{
			Dictionary<string, object> fields;
			return entities.TryGetValue(name, out fields) ? new Dictionary<string, object>(fields) : null;
		}

		/// <summary>Stores the fields under the name, in place of what was stored there.</summary>
		public void SetEntity(string name, IDictionary<string, object> fields)
		{
			entities[name] = new Dictionary<string, object>(fields);
		}

		/// <summary>Removes what is stored under the name; false when nothing was.</summary>
		public bool DeleteEntity(string name)
		{
			return entities.Remove(name);
		}
	}
}
