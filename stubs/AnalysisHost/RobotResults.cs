// Stand-in for the analysis host's load cases, storeys and analysis results (RobotOM): the cases by
// number with their nature, the storeys (base level and height), the bars' internal forces per case
// (at the bar's start and end; a point between takes the value that varies linearly from one to the
// other) and each storey's reduced forces per case. The host's analysis itself does not run here: the
// results are those of the project as read.
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
	public partial class RobotStructure
	{
		private RobotCaseServer cases;
		private RobotStoreyServer storeys;
		private RobotResultServer results;

		public RobotCaseServer Cases { get { return cases ?? (cases = new RobotCaseServer()); } }
		public RobotStoreyServer Storeys { get { return storeys ?? (storeys = new RobotStoreyServer()); } }
		public RobotResultServer Results { get { return results ?? (results = new RobotResultServer(this)); } }
	}

	public interface IRobotNode : IRobotDataObject
	{
		double Z { get; }
	}

	public interface IRobotBar : IRobotDataObject
	{
		int StartNode { get; }
		int EndNode { get; }
	}

	public partial class RobotNode : IRobotNode
	{
	}

	public partial class RobotBar : IRobotBar
	{
		/// <summary>The angle (radians) the section is turned about the bar's axis.</summary>
		public double Gamma { get; set; }
	}

	/// <summary>What a load case stands for.</summary>
	public enum IRobotCaseNature
	{
		I_CN_PERMANENT,
		I_CN_EXPLOATATION,
		I_CN_WIND,
		I_CN_SNOW,
		I_CN_TEMPERATURE,
		I_CN_ACCIDENTAL,
		I_CN_SEISMIC
	}

	public interface IRobotCase
	{
		int Number { get; }
		string Name { get; }
		IRobotCaseNature Nature { get; }
	}

	public class RobotSimpleCase : IRobotCase
	{
		public int Number { get; set; }
		public string Name { get; set; }
		public IRobotCaseNature Nature { get; set; }
	}

	/// <summary>A list the host hands out, counted and read from 1; Get past the end gives null.</summary>
	public class RobotCollection<T> where T : class
	{
		private readonly List<T> items;

		public RobotCollection(IEnumerable<T> items) { this.items = items.ToList(); }

		public int Count { get { return items.Count; } }

		public T Get(int index) { return index >= 1 && index <= items.Count ? items[index - 1] : null; }
	}

	/// <summary>The project's load cases, in order of number.</summary>
	public class RobotCaseServer
	{
		private readonly SortedDictionary<int, IRobotCase> cases = new SortedDictionary<int, IRobotCase>();

		public void Add(IRobotCase item) { cases[item.Number] = item; }

		public RobotCollection<IRobotCase> GetAll() { return new RobotCollection<IRobotCase>(cases.Values); }
	}

	public interface IRobotStorey
	{
		string Name { get; }
		/// <summary>The level of the storey's floor.</summary>
		double Level { get; }
		double Height { get; }
		/// <summary>The level of the storey's top: its floor level plus its height.</summary>
		double TopLevel { get; }
	}

	public class RobotStorey : IRobotStorey
	{
		public string Name { get; set; }
		public double Level { get; set; }
		public double Height { get; set; }
		public double TopLevel { get { return Level + Height; } }
	}

	/// <summary>The project's storeys, numbered from 1 in the order they were defined.</summary>
	public class RobotStoreyServer
	{
		private readonly List<IRobotStorey> storeys = new List<IRobotStorey>();

		public int Count { get { return storeys.Count; } }

		public void Add(IRobotStorey storey) { storeys.Add(storey); }

		public IRobotStorey Get(int number) { return number >= 1 && number <= storeys.Count ? storeys[number - 1] : null; }
	}

	public class RobotResultServer
	{
		public RobotResultServer(RobotStructure structure)
		{
			Bars = new RobotBarResultServer(structure);
			Storeys = new RobotStoreyResultServer();
			Nodes = new RobotNodeResultServer();
		}

		public RobotBarResultServer Bars { get; private set; }
		public RobotStoreyResultServer Storeys { get; private set; }
		public RobotNodeResultServer Nodes { get; private set; }
	}

	public class RobotBarResultServer
	{
		public RobotBarResultServer(RobotStructure structure)
		{
			Forces = new RobotBarForceServer(structure);
		}

		public RobotBarForceServer Forces { get; private set; }
	}

	public interface IRobotBarForceData
	{
		double FX { get; }
		double FY { get; }
		double FZ { get; }
		double MX { get; }
		double MY { get; }
		double MZ { get; }
	}

	public class RobotBarForceData : IRobotBarForceData
	{
		public double FX { get; set; }
		public double FY { get; set; }
		public double FZ { get; set; }
		public double MX { get; set; }
		public double MY { get; set; }
		public double MZ { get; set; }
	}

	/// <summary>The bars' internal forces, per bar and case, at the bar's start and end.</summary>
	public class RobotBarForceServer
	{
		private readonly RobotStructure structure;
		private readonly Dictionary<KeyValuePair<int, int>, RobotBarForceData[]> forces = new Dictionary<KeyValuePair<int, int>, RobotBarForceData[]>();

		public RobotBarForceServer(RobotStructure structure) { this.structure = structure; }

		/// <summary>Sets the forces of the bar in the case at its start and its end.</summary>
		public void Set(int bar, int loadCase, RobotBarForceData atStart, RobotBarForceData atEnd)
		{
			forces[new KeyValuePair<int, int>(bar, loadCase)] = new[] { atStart, atEnd };
		}

		/// <summary>The forces at the point of the bar at the ratio (0 start, 1 end) of its length; zero
		/// where the case loads the bar with nothing.</summary>
		public IRobotBarForceData Value(int bar, int loadCase, double ratio)
		{
			RobotBarForceData[] ends;
			if (structure.Bars.Exist(bar) == 0)
				throw new System.ArgumentException("no bar " + bar);
			if (!forces.TryGetValue(new KeyValuePair<int, int>(bar, loadCase), out ends))
				return new RobotBarForceData();
			RobotBarForceData a = ends[0], b = ends[1];
			return new RobotBarForceData
			{
				FX = a.FX + (b.FX - a.FX) * ratio,
				FY = a.FY + (b.FY - a.FY) * ratio,
				FZ = a.FZ + (b.FZ - a.FZ) * ratio,
				MX = a.MX + (b.MX - a.MX) * ratio,
				MY = a.MY + (b.MY - a.MY) * ratio,
				MZ = a.MZ + (b.MZ - a.MZ) * ratio,
			};
		}
	}

	public class RobotStoreyReducedForces
	{
		public double FX { get; set; }
		public double FY { get; set; }
		public double FZ { get; set; }
	}

	/// <summary>Each storey's reduced forces (the resultant at the storey) per case.</summary>
	public class RobotStoreyResultServer
	{
		private readonly Dictionary<KeyValuePair<int, int>, RobotStoreyReducedForces> forces = new Dictionary<KeyValuePair<int, int>, RobotStoreyReducedForces>();

		public void Set(int storey, int loadCase, RobotStoreyReducedForces value)
		{
			forces[new KeyValuePair<int, int>(storey, loadCase)] = value;
		}

		/// <summary>The storey's reduced forces in the case; zero where the case has none.</summary>
		public RobotStoreyReducedForces ReducedForces(int storey, int loadCase)
		{
			RobotStoreyReducedForces value;
			return forces.TryGetValue(new KeyValuePair<int, int>(storey, loadCase), out value) ? value : new RobotStoreyReducedForces();
		}
	}
}
