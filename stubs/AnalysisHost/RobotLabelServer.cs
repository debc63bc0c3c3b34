// Stand-in for the analysis host's labels (RobotOM): named sets of data (a bar section, a bar
// material, a node support) that nodes and bars carry, and the host's section database.
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
	public interface IRobotLabel
	{
		IRobotLabelType Type { get; }
		string Name { get; }

		/// <summary>The label's data: IRobotBarSectionData, IRobotMaterialData or IRobotNodeSupportData.</summary>
		object Data { get; }
	}

	public class RobotLabel : IRobotLabel
	{
		public RobotLabel(IRobotLabelType type, string name, object data)
		{
			Type = type;
			Name = name;
			Data = data;
		}

		public IRobotLabelType Type { get; private set; }
		public string Name { get; private set; }
		public object Data { get; private set; }
	}

	public class RobotLabelServer
	{
		private readonly List<IRobotLabel> labels = new List<IRobotLabel>();

		/// <summary>The host's section database, by section name; sections are loaded from it by name.</summary>
		public Dictionary<string, RobotBarSectionData> SectionBase { get; } = new Dictionary<string, RobotBarSectionData>();

		/// <summary>Names of the project's labels of the type, in the order they were stored.</summary>
		public RobotNamesArray GetAvailableNames(IRobotLabelType type)
		{
			return new RobotNamesArray(labels.Where(l => l.Type == type).Select(l => l.Name));
		}

		public bool IsAvailable(IRobotLabelType type, string name)
		{
			return Find(type, name) != null;
		}

		/// <summary>The name of the project's first label of the type; empty when it has none.</summary>
		public string GetDefault(IRobotLabelType type)
		{
			IRobotLabel label = labels.FirstOrDefault(l => l.Type == type);
			return label != null ? label.Name : "";
		}

		/// <summary>A label to work on: a copy of the project's label of that name, or a new blank one.
		/// The project's labels change only through Store.</summary>
		public IRobotLabel Create(IRobotLabelType type, string name)
		{
			IRobotLabel stored = Find(type, name);
			if (stored != null)
				return new RobotLabel(type, name, Copy(stored.Data));
			switch (type)
			{
				case IRobotLabelType.I_LT_BAR_SECTION: return new RobotLabel(type, name, new RobotBarSectionData(SectionBase));
				case IRobotLabelType.I_LT_BAR_MATERIAL: return new RobotLabel(type, name, new RobotMaterialData());
				case IRobotLabelType.I_LT_NODE_SUPPORT: return new RobotLabel(type, name, new RobotNodeSupportData());
			}
			return null;
		}

		/// <summary>The project's labels of the type, in the order they were stored.</summary>
		public IRobotCollection GetMany(IRobotLabelType type)
		{
			return new RobotObjectCollection(labels.Where(l => l.Type == type));
		}

		/// <summary>The project's label of that type and name; null when it has none.</summary>
		public IRobotLabel Get(IRobotLabelType type, string name)
		{
			return Find(type, name);
		}

		/// <summary>Stores the label in the project, in place of one of the same type and name.</summary>
		public void Store(IRobotLabel label)
		{
			labels.RemoveAll(l => l.Type == label.Type && l.Name == label.Name);
			labels.Add(label);
		}

		private IRobotLabel Find(IRobotLabelType type, string name)
		{
			return labels.FirstOrDefault(l => l.Type == type && l.Name == name);
		}

		private static object Copy(object data)
		{
			if (data is RobotBarSectionData)
				return ((RobotBarSectionData)data).Copy();
			if (data is RobotMaterialData)
				return new RobotMaterialData { Type = ((RobotMaterialData)data).Type };
			if (data is RobotNodeSupportData)
				return ((RobotNodeSupportData)data).Copy();
			return data;
		}
	}

	public interface IRobotMaterialData
	{
		IRobotMaterialType Type { get; }
	}

	public class RobotMaterialData : IRobotMaterialData
	{
		public IRobotMaterialType Type { get; set; }
	}

	public interface IRobotNodeSupportData
	{
		/// <summary>1 when the support fixes the direction, else 0.</summary>
		int IsFixed(IRobotNodeSupportFixingDirection direction);
	}

	public class RobotNodeSupportData : IRobotNodeSupportData
	{
		private readonly HashSet<IRobotNodeSupportFixingDirection> fixedDirections = new HashSet<IRobotNodeSupportFixingDirection>();

		public int IsFixed(IRobotNodeSupportFixingDirection direction) { return fixedDirections.Contains(direction) ? 1 : 0; }

		public void SetFixed(IRobotNodeSupportFixingDirection direction, bool isFixed)
		{
			if (isFixed)
				fixedDirections.Add(direction);
			else
				fixedDirections.Remove(direction);
		}

		internal RobotNodeSupportData Copy()
		{
			RobotNodeSupportData copy = new RobotNodeSupportData();
			copy.fixedDirections.UnionWith(fixedDirections);
			return copy;
		}
	}
}
