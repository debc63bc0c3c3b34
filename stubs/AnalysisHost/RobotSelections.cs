// Stand-in for the analysis host's selections and groups (RobotOM): lists of object numbers given as
// text ("1 2 5to8"), the user's current selection, and named groups of bars.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RobotOM
{
	public enum IRobotObjectType { I_OT_NODE = 0, I_OT_BAR = 1, I_OT_BEAM = 2 }

	/// <summary>A list of the host's objects, numbered from 1.</summary>
	public interface IRobotCollection
	{
		int Count { get; }

		object Get(int index);
	}

	public class RobotObjectCollection : IRobotCollection
	{
		private readonly List<object> items;

		public RobotObjectCollection(IEnumerable<object> items) { this.items = items.ToList(); }

		public int Count { get { return items.Count; } }

		public object Get(int index) { return index >= 1 && index <= items.Count ? items[index - 1] : null; }
	}

	/// <summary>Numbers of objects of one type, sorted, each once. Numbers of objects the structure
	/// does not hold are passed over.</summary>
	public class RobotSelection
	{
		private readonly SortedSet<int> numbers = new SortedSet<int>();
		private readonly RobotObjectServer objects;

		public RobotSelection(IRobotObjectType type, RobotObjectServer objects)
		{
			Type = type;
			this.objects = objects;
		}

		public IRobotObjectType Type { get; private set; }

		public int Count { get { return numbers.Count; } }

		/// <summary>The index-th number (from 1).</summary>
		public int Get(int index) { return numbers.ElementAt(index - 1); }

		public int Contains(int number) { return numbers.Contains(number) ? 1 : 0; }

		public void Clear() { numbers.Clear(); }

		public void AddOne(int number)
		{
			if (objects == null || objects.Exist(number) == 1)
				numbers.Add(number);
		}

		/// <summary>Replaces the list with the numbers the text names.</summary>
		public void FromText(string text)
		{
			numbers.Clear();
			AddText(text);
		}

		/// <summary>Adds the numbers the text names: "3", "5to8" or "1to9By2", apart by spaces or commas.</summary>
		public void AddText(string text)
		{
			if (string.IsNullOrEmpty(text))
				return;
			foreach (string word in text.Split(new[] { ' ', ',', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string item = word.ToLowerInvariant();
				int step = 1;
				int by = item.IndexOf("by", StringComparison.Ordinal);
				if (by > 0)
				{
					step = Math.Max(1, int.Parse(item.Substring(by + 2), CultureInfo.InvariantCulture));
					item = item.Substring(0, by);
				}
				int to = item.IndexOf("to", StringComparison.Ordinal);
				int first, last;
				if (to > 0)
				{
					first = int.Parse(item.Substring(0, to), CultureInfo.InvariantCulture);
					last = int.Parse(item.Substring(to + 2), CultureInfo.InvariantCulture);
				}
				else
					first = last = int.Parse(item, CultureInfo.InvariantCulture);
				for (int number = first; number <= last; number += step)
					AddOne(number);
			}
		}

		/// <summary>The list as text; runs of three or more numbers in a row are written "AtoB".</summary>
		public string ToText()
		{
			List<string> words = new List<string>();
			int[] all = numbers.ToArray();
			for (int i = 0; i < all.Length; )
			{
				int j = i;
				while (j + 1 < all.Length && all[j + 1] == all[j] + 1)
					j++;
				if (j - i >= 2)
					words.Add(all[i] + "to" + all[j]);
				else
					for (int k = i; k <= j; k++)
						words.Add(all[k].ToString(CultureInfo.InvariantCulture));
				i = j + 1;
			}
			return string.Join(" ", words);
		}
	}

	/// <summary>The user's current selection and new, empty selections.</summary>
	public class RobotSelectionServer
	{
		private readonly RobotStructure structure;

		public RobotSelectionServer(RobotStructure structure) { this.structure = structure; }

		/// <summary>The objects of the type the user has selected (the bars of Structure.Selection).</summary>
		public RobotSelection Get(IRobotObjectType type)
		{
			RobotSelection selection = Create(type);
			if (type != IRobotObjectType.I_OT_NODE)
				foreach (int number in structure.Selection)
					selection.AddOne(number);
			return selection;
		}

		public RobotSelection Create(IRobotObjectType type)
		{
			return new RobotSelection(type, type == IRobotObjectType.I_OT_NODE ? structure.Nodes : structure.Bars);
		}
	}

	/// <summary>A named group of objects: its list as selection text.</summary>
	public class RobotGroup
	{
		public string Name { get; set; }
		public string SelList { get; set; }
	}

	/// <summary>The project's groups, per object type, numbered from 1.</summary>
	public class RobotGroupServer
	{
		private readonly Dictionary<IRobotObjectType, List<RobotGroup>> groups = new Dictionary<IRobotObjectType, List<RobotGroup>>();

		private List<RobotGroup> Of(IRobotObjectType type)
		{
			List<RobotGroup> list;
			if (!groups.TryGetValue(type, out list))
				groups[type] = list = new List<RobotGroup>();
			return list;
		}

		public int GetCount(IRobotObjectType type) { return Of(type).Count; }

		public RobotGroup Get(IRobotObjectType type, int index)
		{
			List<RobotGroup> list = Of(type);
			return index >= 1 && index <= list.Count ? list[index - 1] : null;
		}

		/// <summary>The group's index (from 1); 0 when no group has the name.</summary>
		public int Find(IRobotObjectType type, string name)
		{
			return Of(type).FindIndex(g => g.Name == name) + 1;
		}

		/// <summary>Makes a group of the objects the text names, in place of one of the same name.</summary>
		public void Create(IRobotObjectType type, string name, string selList)
		{
			int index = Find(type, name);
			if (index > 0)
				Of(type)[index - 1].SelList = selList;
			else
				Of(type).Add(new RobotGroup { Name = name, SelList = selList });
		}

		public IEnumerable<KeyValuePair<IRobotObjectType, RobotGroup>> All
		{
			get { return groups.SelectMany(g => g.Value.Select(v => new KeyValuePair<IRobotObjectType, RobotGroup>(g.Key, v))); }
		}
	}

	public partial class RobotStructure
	{
		private RobotSelectionServer selections;
		private RobotGroupServer groups;

		public RobotSelectionServer Selections { get { return selections ?? (selections = new RobotSelectionServer(this)); } }
		public RobotGroupServer Groups { get { return groups ?? (groups = new RobotGroupServer()); } }
	}
}
