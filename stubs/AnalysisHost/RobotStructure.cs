// Stand-in for the analysis host's structure (RobotOM): nodes and bars by number, the labels
// (sections, materials, supports) they carry, the project's extension parameters and the selection.
using System.Collections.Generic;

namespace RobotOM
{
	public partial class RobotStructure : IRobotStructure
	{
		public RobotStructure()
		{
			Nodes = new RobotObjectServer();
			Bars = new RobotObjectServer();
			Labels = new RobotLabelServer();
			ExtParams = new RobotParamServer();
			Selection = new List<int>();
		}

		public RobotObjectServer Nodes { get; private set; }
		public RobotObjectServer Bars { get; private set; }
		public RobotLabelServer Labels { get; private set; }
		public IRobotParamServer ExtParams { get; private set; }

		/// <summary>The numbers of the bars the user has selected.</summary>
		public List<int> Selection { get; private set; }

		object IRobotStructure.Bars { get { return Bars; } }
	}

	/// <summary>The nodes or the bars of the structure, by number.</summary>
	public class RobotObjectServer : IRobotBarServer
	{
		private readonly SortedDictionary<int, IRobotDataObject> objects = new SortedDictionary<int, IRobotDataObject>();

		/// <summary>1 when an object has the number, else 0.</summary>
		public int Exist(int number) { return objects.ContainsKey(number) ? 1 : 0; }

		/// <summary>The object with the number, or null.</summary>
		public IRobotDataObject Get(int number)
		{
			IRobotDataObject item;
			return objects.TryGetValue(number, out item) ? item : null;
		}

		public void Add(IRobotDataObject item) { objects[item.Number] = item; }

		public IEnumerable<IRobotDataObject> All { get { return objects.Values; } }

		/// <summary>All the objects, by number.</summary>
		public IRobotCollection GetAll() { return new RobotObjectCollection(objects.Values); }
	}

	/// <summary>A node or a bar: its number and the labels put on it.</summary>
	public interface IRobotDataObject
	{
		int Number { get; }

		/// <summary>1 when the object carries a label of the type, else 0.</summary>
		int HasLabel(IRobotLabelType type);

		/// <summary>The object's label of the type, or null.</summary>
		IRobotLabel GetLabel(IRobotLabelType type);
	}

	public abstract class RobotDataObject : IRobotDataObject
	{
		private readonly Dictionary<IRobotLabelType, IRobotLabel> labels = new Dictionary<IRobotLabelType, IRobotLabel>();

		public int Number { get; set; }

		public int HasLabel(IRobotLabelType type) { return labels.ContainsKey(type) ? 1 : 0; }

		public IRobotLabel GetLabel(IRobotLabelType type)
		{
			IRobotLabel label;
			return labels.TryGetValue(type, out label) ? label : null;
		}

		public void SetLabel(IRobotLabel label) { labels[label.Type] = label; }
	}

	public partial class RobotNode : RobotDataObject
	{
		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }
	}

	public partial class RobotBar : RobotDataObject
	{
		public int StartNode { get; set; }
		public int EndNode { get; set; }

		/// <summary>True when a tapered section runs from the end node to the start node.</summary>
		public bool ReversedSection { get; set; }
	}
}
