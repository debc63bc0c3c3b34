// Stand-in for the analysis host's node results (RobotOM): each node's displacements per case, as the
// project holds them (the host's analysis does not run here).
using System.Collections.Generic;

namespace RobotOM
{
	public class RobotNodeResultServer
	{
		public RobotNodeResultServer()
		{
			Displacements = new RobotNodeDisplacementServer();
		}

		public RobotNodeDisplacementServer Displacements { get; private set; }
	}

	public interface IRobotDisplacementData
	{
		double UX { get; }
		double UY { get; }
		double UZ { get; }
		double RX { get; }
		double RY { get; }
		double RZ { get; }
	}

	public class RobotDisplacementData : IRobotDisplacementData
	{
		public double UX { get; set; }
		public double UY { get; set; }
		public double UZ { get; set; }
		public double RX { get; set; }
		public double RY { get; set; }
		public double RZ { get; set; }
	}

	/// <summary>The nodes' displacements (m, rad), per node and case.</summary>
	public class RobotNodeDisplacementServer
	{
		private readonly Dictionary<KeyValuePair<int, int>, RobotDisplacementData> displacements = new Dictionary<KeyValuePair<int, int>, RobotDisplacementData>();

		public void Set(int node, int loadCase, RobotDisplacementData value)
		{
			displacements[new KeyValuePair<int, int>(node, loadCase)] = value;
		}

		/// <summary>The node's displacements in the case; zero where the case moves it by nothing.</summary>
		public IRobotDisplacementData Value(int node, int loadCase)
		{
			RobotDisplacementData value;
			return displacements.TryGetValue(new KeyValuePair<int, int>(node, loadCase), out value) ? value : new RobotDisplacementData();
		}
	}
}
