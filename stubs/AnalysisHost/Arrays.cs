// Stand-in for the analysis host's (RobotOM) arrays of names, values and numbers. Like the host's,
// they are indexed from 1 to Count.
using System.Collections.Generic;

namespace RobotOM
{
	public interface IRobotValuesArray
	{
		int Count { get; }
		double Get(int index);
	}

	public interface IRobotNumbersArray
	{
		int Count { get; }
		int Get(int index);
	}

	public class RobotValuesArray : IRobotValuesArray
	{
		private readonly List<double> values = new List<double>();

		public RobotValuesArray() { }

		public RobotValuesArray(IEnumerable<double> values) { this.values.AddRange(values); }

		public int Count { get { return values.Count; } }

		public double Get(int index) { return values[index - 1]; }

		public void Set(int index, double value) { values[index - 1] = value; }

		/// <summary>Sets the number of values; new ones are 0, values past the size are dropped.</summary>
		public void SetSize(int size)
		{
			if (size < values.Count)
				values.RemoveRange(size, values.Count - size);
			while (values.Count < size)
				values.Add(0);
		}

		public override string ToString() { return string.Join(" ", values); }
	}

	public class RobotNamesArray
	{
		private readonly List<string> names = new List<string>();

		public RobotNamesArray() { }

		public RobotNamesArray(IEnumerable<string> names) { this.names.AddRange(names); }

		public int Count { get { return names.Count; } }

		public string Get(int index) { return names[index - 1]; }

		public override string ToString() { return string.Join(" ", names); }
	}

	/// <summary>Numbers of joints or of elements (bars) a joint is made on.</summary>
	public class RobotNumbersArray : IRobotNumbersArray
	{
		private readonly List<int> numbers = new List<int>();

		public RobotNumbersArray() { }

		public RobotNumbersArray(IEnumerable<int> numbers) { this.numbers.AddRange(numbers); }

		public int Count { get { return numbers.Count; } }

		public int Get(int index) { return numbers[index - 1]; }

		public void AddOne(int number) { numbers.Add(number); }

		public void Clear() { numbers.Clear(); }

		public override string ToString() { return string.Join(" ", numbers); }
	}
}
