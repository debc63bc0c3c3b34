// Stand-in for the analysis host's bar section data (RobotOM), behind part 018's interfaces
// IRobotBarSectionData, IRobotBarSectionNonstdData and IRobotBarSectionComplexData: a section's
// values, the points of a tapered section, and the components of a complex one.
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
	public class RobotBarSectionData : IRobotBarSectionData
	{
		private readonly Dictionary<string, RobotBarSectionData> sectionBase;
		private Dictionary<IRobotBarSectionDataValue, double> values = new Dictionary<IRobotBarSectionDataValue, double>();
		private List<RobotBarSectionNonstdData> nonstd = new List<RobotBarSectionNonstdData>();

		/// <param name="sectionBase">The database LoadFromDBase reads, by section name.</param>
		public RobotBarSectionData(Dictionary<string, RobotBarSectionData> sectionBase)
		{
			this.sectionBase = sectionBase;
			Members = new RobotBarSectionComplexData();
		}

		public IRobotBarSectionType Type { get; set; }
		public IRobotBarSectionShapeType ShapeType { get; set; }
		public RobotBarSectionComplexData Members { get; private set; }

		public int NonstdCount { get { return nonstd.Count; } }

		/// <summary>The tapered section's point, from 1 to NonstdCount.</summary>
		public RobotBarSectionNonstdData GetNonstd(int index) { return nonstd[index - 1]; }

		public double GetValue(IRobotBarSectionDataValue attribute)
		{
			double value;
			return values.TryGetValue(attribute, out value) ? value : 0;
		}

		public void SetValue(IRobotBarSectionDataValue attribute, double value) { values[attribute] = value; }

		public void AddNonstd(RobotBarSectionNonstdData point) { nonstd.Add(point); }

		/// <summary>Takes the section of that name from the database: 1 when found, else 0 and the data stays.</summary>
		public int LoadFromDBase(string section_name)
		{
			RobotBarSectionData found;
			if (section_name == null || sectionBase == null || !sectionBase.TryGetValue(section_name, out found))
				return 0;
			RobotBarSectionData copy = found.Copy();
			Type = copy.Type;
			ShapeType = copy.ShapeType;
			values = copy.values;
			nonstd = copy.nonstd;
			Members = copy.Members;
			return 1;
		}

		internal RobotBarSectionData Copy()
		{
			RobotBarSectionData copy = new RobotBarSectionData(sectionBase);
			copy.Type = Type;
			copy.ShapeType = ShapeType;
			copy.values = new Dictionary<IRobotBarSectionDataValue, double>(values);
			copy.nonstd = nonstd.Select(p => p.Copy()).ToList();
			copy.Members = Members.Copy();
			return copy;
		}
	}

	/// <summary>One point of a tapered section: its position along the bar (0 start, 1 end) and its dimensions.</summary>
	public class RobotBarSectionNonstdData : IRobotBarSectionNonstdData
	{
		private Dictionary<int, double> values = new Dictionary<int, double>();

		public double Position { get; set; }

		public double GetValue(IRobotBarSectionNonstdDataValue attribute)
		{
			double value;
			return values.TryGetValue((int)attribute, out value) ? value : 0;
		}

		public void SetValue(IRobotBarSectionNonstdDataValue attribute, double value) { values[(int)attribute] = value; }

		internal RobotBarSectionNonstdData Copy()
		{
			return new RobotBarSectionNonstdData { Position = Position, values = new Dictionary<int, double>(values) };
		}
	}

	/// <summary>The components of a complex section, each a shape with its values.</summary>
	public class RobotBarSectionComplexData : IRobotBarSectionComplexData
	{
		private List<KeyValuePair<IRobotBarSectionComponentShape, Dictionary<IRobotBarSectionDataValue, double>>> components =
			new List<KeyValuePair<IRobotBarSectionComponentShape, Dictionary<IRobotBarSectionDataValue, double>>>();

		public int Count { get { return components.Count; } }

		/// <summary>The shape of the component, from 1 to Count.</summary>
		public IRobotBarSectionComponentShape GetShape(int _idx) { return components[_idx - 1].Key; }

		/// <summary>The value of the (last added) component of that shape; 0 when it has none.</summary>
		public double GetValue(IRobotBarSectionComponentShape _shape, IRobotBarSectionDataValue _val_id)
		{
			for (int i = components.Count - 1; i >= 0; i--)
			{
				double value;
				if (components[i].Key == _shape)
					return components[i].Value.TryGetValue(_val_id, out value) ? value : 0;
			}
			return 0;
		}

		public void Add(IRobotBarSectionComponentShape shape, Dictionary<IRobotBarSectionDataValue, double> values)
		{
			components.Add(new KeyValuePair<IRobotBarSectionComponentShape, Dictionary<IRobotBarSectionDataValue, double>>(shape, values));
		}

		internal RobotBarSectionComplexData Copy()
		{
			RobotBarSectionComplexData copy = new RobotBarSectionComplexData();
			foreach (var component in components)
				copy.Add(component.Key, new Dictionary<IRobotBarSectionDataValue, double>(component.Value));
			return copy;
		}
	}
}
