// Stand-in for the analysis host's selections and groups (RobotOM): a selection is a set of object
// numbers read from and written as the host's list text ("1 2 5to8"); groups are named, stored
// selections of the project. IRobotApplication is the application's interface the callers cast to.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RobotOM
{
	public enum IRobotObjectType { I_OT_NODE = 0, I_OT_BAR = 1 }

	public interface IRobotApplication
	{
		RobotProject Project { get; }
	}

	public partial class RobotApplication : IRobotApplication
	{
	}

	public partial class RobotStructure
	{
		private RobotSelectionServer selections;
		private RobotGroupServer groups;

		public RobotSelectionServer Selections { get { return selections ?? (selections = new RobotSelectionServer(this)); } }
		public RobotGroupServer Groups { get { return groups ?? (groups = new RobotGroupServer()); } }
	}

	public class RobotSelectionServer
	{
		private readonly RobotStructure structure;

		public RobotSelectionServer(RobotStructure structure) { this.structure = structure; }

		/// <summary>A new, empty selection of objects of the type.</summary>
		public RobotSelection Create(IRobotObjectType type) { return new RobotSelection(type); }

		/// <summary>The user's present selection of objects of the type (bars: RobotStructure.Selection).</summary>
		public RobotSelection Get(IRobotObjectType type)
		{
			RobotSelection selection = new RobotSelection(type);
			if (type == IRobotObjectType.I_OT_BAR)
				foreach (int number in structure.Selection)
					selection.AddOne(number);
			return selection;
		}
	}

	public class RobotSelection
	{
		private readonly SortedSet<int> numbers = new SortedSet<int>();

		public RobotSelection(IRobotObjectType type) { Type = type; }

		public IRobotObjectType Type { get; private set; }

		public int Count { get { return numbers.Count; } }

		/// <summary>The number at the (1-based) place, in ascending order; 0 outside.</summary>
		public int Get(int index) { return index >= 1 && index <= numbers.Count ? numbers.ElementAt(index - 1) : 0; }

		public bool Contains(int number) { return numbers.Contains(number); }

		public void AddOne(int number) { numbers.Add(number); }

		public void Clear() { numbers.Clear(); }

		/// <summary>Adds the numbers of a list text: numbers and ranges "4to7" (also "4-7"), with an optional
		/// step "1to9By2", separated by blanks or commas. Words that are not numbers are skipped.</summary>
		public void AddText(string text)
		{
			foreach (string word in (text ?? "").Split(new[] { ' ', ',', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string item = word.ToLowerInvariant();
				int step = 1;
				int by = item.IndexOf("by", StringComparison.Ordinal);
				if (by > 0)
				{
					if (!int.TryParse(item.Substring(by + 2), NumberStyles.Integer, CultureInfo.InvariantCulture, out step) || step < 1)
						continue;
					item = item.Substring(0, by);
				}
				string[] range = item.Split(new[] { "to", "-" }, StringSplitOptions.None);
				int first, last;
				if (!int.TryParse(range[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out first))
					continue;
				last = first;
				if (range.Length == 2 && !int.TryParse(range[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out last))
					continue;
				for (int n = Math.Min(first, last); n <= Math.Max(first, last); n += step)
					numbers.Add(n);
			}
		}

		/// <summary>Sets the selection to the numbers of the list text.</summary>
		public void FromText(string text)
		{
			numbers.Clear();
			AddText(text);
		}

		/// <summary>The numbers as list text, runs of three or more written "firsttolast".</summary>
		public string ToText()
		{
			StringBuilder text = new StringBuilder();
			int[] all = numbers.ToArray();
			for (int i = 0; i < all.Length; i++)
			{
				int j = i;
				while (j + 1 < all.Length && all[j + 1] == all[j] + 1)
					j++;
				if (text.Length > 0)
					text.Append(' ');
				if (j - i >= 2)
				{
					text.Append(all[i]).Append("to").Append(all[j]);
					i = j;
				}
				else
					text.Append(all[i]);
			}
			return text.ToString();
		}
	}

	/// <summary>A named group of the project: objects of one type, as list text.</summary>
	public class RobotGroup
	{
		public string Name { get; set; }
		public IRobotObjectType Type { get; set; }
		public string SelList { get; set; }
	}

	public class RobotGroupServer
	{
		private readonly List<RobotGroup> groups = new List<RobotGroup>();

		/// <summary>Adds a group of the objects in the list text; its number (1-based).</summary>
		public int Create(IRobotObjectType type, string name, string selList)
		{
			groups.Add(new RobotGroup { Name = name, Type = type, SelList = selList });
			return groups.Count;
		}

		/// <summary>The number of the group of that type and name; 0 when there is none.</summary>
		public int Find(IRobotObjectType type, string name)
		{
			int index = groups.FindIndex(g => g.Type == type && g.Name == name);
			return index + 1;
		}

		public RobotGroup Get(IRobotObjectType type, int number)
		{
			return number >= 1 && number <= groups.Count && groups[number - 1].Type == type ? groups[number - 1] : null;
		}

		public void Delete(IRobotObjectType type, int number)
		{
			if (Get(type, number) != null)
				groups.RemoveAt(number - 1);
		}

		public IEnumerable<RobotGroup> All { get { return groups; } }
	}
}
