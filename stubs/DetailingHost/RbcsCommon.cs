// Stand-in for the detailing host's entry points (ASD.RbcsCommon.RbcsCommon): the commands that ask the
// user for parts and joints, the model's services (materials, default objects, part editors, the joint
// a copy starts from) and the drawing's selection sets. All work on RbcsModel.
using System.Collections.Generic;
using System.Linq;
using ASD.RbcsCommon.RBCSParts;
using ASD.Steel;

namespace ASD.RbcsCommon
{
	public static class RbcsCommon
	{
		/// <summary>Binds the module to the running host (its drawing program and model).</summary>
		public static void Init(object autoCAD, object rcad)
		{
			AutoCAD = autoCAD;
			RCad = rcad;
		}

		public static object AutoCAD { get; private set; }
		public static object RCad { get; private set; }

		public static RbcsASDCommand ASDCommand { get; } = new RbcsASDCommand();
		public static RbcsRcad Rcad { get; } = new RbcsRcad();
		public static RbcsAcad Acad { get; } = new RbcsAcad();

		/// <summary>The host's part processor, which profiles read through.</summary>
		public static object ASDProcessor { get; } = new object();

		public static string DfPlMat { get { return RbcsModel.DefaultPlateMaterial; } }

		/// <summary>The model's length unit: 1 for millimetres.</summary>
		public static int RbcsUnits { get { return RbcsModel.Units; } }
	}

	public class RbcsASDCommand
	{
		/// <summary>The picked joints of the named kind.</summary>
		public RbcsCollection<int> GetModify(string name)
		{
			RbcsCollection<int> ids = new RbcsCollection<int>();
			ids.AddRange(RbcsModel.PickedConnections.Where(id => RbcsModel.Connections.ContainsKey(id) && RbcsModel.Connections[id].Name == name));
			return ids;
		}

		/// <summary>The part the user picks (the next of RbcsModel.Picks); null when none is picked.</summary>
		public object GetPart(string prompt)
		{
			return RbcsModel.Picks.Count > 0 ? RbcsModel.Get(RbcsModel.Picks.Dequeue()) : null;
		}
	}

	public class RbcsRcad
	{
		private readonly RbcsCopyHolder m_CopyHolder = new RbcsCopyHolder();

		public RbcsCopyHolder GetSteelConnectionCopyHolder() { return m_CopyHolder; }

		public RbcsMaterialDictionary GetSteelMaterialDictionary() { return new RbcsMaterialDictionary(); }

		public RbcsSteelDbEditService GetSteelDbEditService() { return new RbcsSteelDbEditService(); }

		public RbcsSteelDbEditService GetDbEditService() { return new RbcsSteelDbEditService(); }
	}

	public class RbcsCopyHolder
	{
		public int OldConnection
		{
			get { return RbcsModel.CopySource; }
			set { RbcsModel.CopySource = value; }
		}
	}

	public class RbcsMaterialDictionary
	{
		public int GetCount() { return RbcsModel.Materials.Count; }

		public string GetMaterial(int index) { return RbcsModel.Materials[index]; }
	}

	public class RbcsSteelDbEditService
	{
		public RbcsDefaultObjEditor CreateDefaultObjEditor() { return new RbcsDefaultObjEditor(); }

		public RbcsSteelEditor CreateSteelEditor(eRBCS_OBJ type, eRBCS_EDITOR mode) { return new RbcsSteelEditor(); }
	}

	/// <summary>The default objects: a joint kind's stored settings, kept as a connection of the model.</summary>
	public class RbcsDefaultObjEditor
	{
		public bool IsDefaultObjDefined(string name, string key) { return Find(name, key) != 0; }

		public int GetDefaultObjId(string name, string key) { return Find(name, key); }

		public int CreateNewDefaultObject(string name, string key, string className)
		{
			int id = RbcsModel.NewId();
			RbcsModel.Connections[id] = new RbcsConnectionRecord { Name = name, DefaultKey = key };
			return id;
		}

		private static int Find(string name, string key)
		{
			return RbcsModel.Connections.Where(c => c.Value.Name == name && c.Value.DefaultKey == key).Select(c => c.Key).FirstOrDefault();
		}
	}

	/// <summary>Reads a part's attributes: RBCS_PART_A_GENERAL holds the joints the part is in
	/// (RBCS_PRF_P_CONN_ID).</summary>
	public class RbcsSteelEditor : System.IDisposable
	{
		private int m_Id;

		public void SetId(int id) { m_Id = id; }

		public RbcsEditorData GetData() { return new RbcsEditorData(m_Id); }

		public void Close() { }

		public void Dispose() { }
	}

	public class RbcsEditorData
	{
		private readonly int m_Id;

		internal RbcsEditorData(int id) { m_Id = id; }

		public RbcsAttribute GetAttribute(string name)
		{
			RbcsAttribute attribute = new RbcsAttribute();
			if (name == "RBCS_PART_A_GENERAL")
				attribute.Values["RBCS_PRF_P_CONN_ID"] = RbcsModel.Connections.Where(c => c.Value.DefaultKey == null && c.Value.BaseParts.Contains(m_Id)).Select(c => c.Key).ToList();
			return attribute;
		}
	}

	public class RbcsAttribute
	{
		internal Dictionary<string, List<int>> Values { get; } = new Dictionary<string, List<int>>();

		public long GetParamNum(string key)
		{
			List<int> values;
			return Values.TryGetValue(key, out values) ? values.Count : 0;
		}

		public int GetObjectIdValue(string key, int index) { return Values[key][index]; }
	}

	public class RbcsAcad
	{
		public RbcsDocument ActiveDocument { get; } = new RbcsDocument();
	}

	public class RbcsDocument
	{
		public RbcsSelectionSets SelectionSets { get; } = new RbcsSelectionSets();
	}

	public class RbcsSelectionSets
	{
		public RbcsSelectionSet Add(string name) { return new RbcsSelectionSet(); }
	}

	/// <summary>A selection of the drawing's objects; SelectOnScreen takes what the user selects
	/// (RbcsModel.ScreenSelection).</summary>
	public class RbcsSelectionSet
	{
		private readonly List<int> m_Ids = new List<int>();

		public int Count { get { return m_Ids.Count; } }

		public void Clear() { m_Ids.Clear(); }

		public void SelectOnScreen() { m_Ids.AddRange(RbcsModel.ScreenSelection); }

		public RbcsDrawingObject Item(int index) { return new RbcsDrawingObject(m_Ids[index]); }

		public void Delete() { m_Ids.Clear(); }
	}

	public class RbcsDrawingObject
	{
		internal RbcsDrawingObject(int id) { ObjectID = id; }

		public int ObjectID { get; private set; }

		/// <summary>RbCSMdlProfile for a profile, RbCSMdlPart for another part.</summary>
		public string ObjectName { get { return RbcsModel.Parts.ContainsKey(ObjectID) && RbcsModel.Parts[ObjectID] is RbcsProfile ? "RbCSMdlProfile" : "RbCSMdlPart"; } }
	}
}

namespace ASD.Steel
{
	public enum eRBCS_OBJ { RBCS_OBJ_PART = 0, RBCS_OBJ_CONNECTION = 1 }

	public enum eRBCS_EDITOR { eREDITOR_EDIT = 0, eREDITOR_READ = 1 }
}
