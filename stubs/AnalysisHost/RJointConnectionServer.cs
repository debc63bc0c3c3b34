// Stand-in for the analysis host's joints (connections) (RobotOM): the joints of the project stored
// by number, each with its info (number, name, type, node, bars) and its parameters; the current
// joint (number -1); and the bolt tables the joints offer.
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
	public class RJointConnectionServer : IRJointConnectionServer
	{
		private readonly RobotStructure structure;
		private readonly SortedDictionary<int, KeyValuePair<RJointConnectionInfo, RJointConnection>> joints = new SortedDictionary<int, KeyValuePair<RJointConnectionInfo, RJointConnection>>();
		private int nextUniqueId = 1;

		public RJointConnectionServer(RobotStructure structure)
		{
			this.structure = structure;
			Current = 0;
		}

		/// <summary>The number of the joint the host has open (the one number -1 stands for); 0 for none.</summary>
		public int Current { get; set; }

		/// <summary>Bolt classes by bolt table (0: bolts; 1 and up: the anchor types' tables).</summary>
		public Dictionary<int, List<string>> BoltClasses { get; } = new Dictionary<int, List<string>>();

		/// <summary>Bolt diameters by bolt table, as name and diameter.</summary>
		public Dictionary<int, List<KeyValuePair<string, double>>> BoltDiameters { get; } = new Dictionary<int, List<KeyValuePair<string, double>>>();

		/// <summary>A copy of the joint's info; null when there is no such joint (-1: the current joint).</summary>
		public RJointConnectionInfo GetInfo(int number)
		{
			KeyValuePair<RJointConnectionInfo, RJointConnection> joint;
			return joints.TryGetValue(Resolve(number), out joint) ? joint.Key.Copy() : null;
		}

		/// <summary>A copy of the joint to work on; it changes the project when written back with SetToRobot.
		/// Null when there is no such joint (-1: the current joint).</summary>
		public IRJointConnection Get(int number)
		{
			KeyValuePair<RJointConnectionInfo, RJointConnection> joint;
			if (!joints.TryGetValue(Resolve(number), out joint))
				return null;
			RJointConnection copy = (RJointConnection)joint.Value.Copy();
			copy.Owner = this;
			return copy;
		}

		/// <summary>A new joint of the type, with the host's defaults, not yet in the project; null for a
		/// type this host has no joint for.</summary>
		public IRJointConnection Create(IRJointConnectionType type)
		{
			RJointConnection joint = null;
			switch (type)
			{
				case IRJointConnectionType.I_CT_COLUMN_BASE_PINNED: joint = new RJointPinnedColumnBase(); break;
				case IRJointConnectionType.I_CT_COLUMN_BASE_FIXED: joint = new RJointFixedColumnBase(); break;
				case IRJointConnectionType.I_JCT_TIE: joint = new RJointTie(); break;
				case IRJointConnectionType.I_JCT_SPLICE: joint = new RJointSplice(); break;
				case IRJointConnectionType.I_JCT_KNEE_BOLTED: joint = new RJointKnee(); break;
				case IRJointConnectionType.I_JCT_KNEE_WELDED: joint = new RJointKnee { IsBolted = 0 }; break;
				case IRJointConnectionType.I_JCT_TUBE: joint = new RJointTubeTruss(); break;
				case IRJointConnectionType.I_JCT_BEAM_GIRDER: joint = new RJointBeamGirder(); break;
				case IRJointConnectionType.I_JCT_BEAM_COLUMN: joint = new RJointBeamColumn(); break;
				case IRJointConnectionType.I_JCT_GUSSET_CROSS: joint = new RJointGussetCross(); break;
			}
			if (joint != null)
				joint.Owner = this;
			return joint;
		}

		/// <summary>A new, empty info (number 0: a joint not yet in the project).</summary>
		public RJointConnectionInfo CreateInfo()
		{
			return new RJointConnectionInfo { Type = IRJointConnectionType.I_JCT_UNKNOWN };
		}

		public void Delete(int number)
		{
			number = Resolve(number);
			joints.Remove(number);
			if (Current == number)
				Current = 0;
		}

		public IRobotNumbersArray GetAllNumbers()
		{
			return new RobotNumbersArray(joints.Keys);
		}

		/// <summary>The project's joints: info and parameters.</summary>
		public IEnumerable<KeyValuePair<RJointConnectionInfo, RJointConnection>> All { get { return joints.Values; } }

		/// <summary>Writes the joint into the project under the info's number (a new number when it is 0 or less)
		/// and makes it the current joint. The info given gets the number, the joint's type and its unique id.</summary>
		internal void Store(RJointConnection joint, RJointConnectionInfo info)
		{
			int number = info.Number > 0 ? info.Number : (joints.Count > 0 ? joints.Keys.Max() + 1 : 1);
			KeyValuePair<RJointConnectionInfo, RJointConnection> old;
			int uniqueId = joints.TryGetValue(number, out old) ? old.Key.UniqueId : nextUniqueId++;
			RJointConnectionInfo stored = info.Copy();
			stored.Number = number;
			stored.Type = joint.ConnectionType;
			stored.UniqueId = uniqueId;
			RJointConnection copy = (RJointConnection)joint.Copy();
			copy.Complete(stored, structure, this);
			joints[number] = new KeyValuePair<RJointConnectionInfo, RJointConnection>(stored, copy);
			Current = number;

			info.Number = number;
			info.Type = stored.Type;
			info.Node = stored.Node;
			info.UniqueId = uniqueId;
		}

		private int Resolve(int number) { return number == -1 ? Current : number; }
	}

	public interface IRJointConnectionInfo
	{
		int Node { get; set; }
		IRJointConnectionDefType DefType { get; set; }
	}

	/// <summary>What identifies a joint: number, name, type, how it is defined, its node and its bars.</summary>
	public class RJointConnectionInfo : IRJointConnectionInfo
	{
		public RJointConnectionInfo()
		{
			Name = "";
			Elements = new RobotNumbersArray();
		}

		public int Number { get; set; }
		public string Name { get; set; }
		public IRJointConnectionType Type { get; set; }
		public IRJointConnectionDefType DefType { get; set; }
		public int Node { get; set; }

		/// <summary>The bars the joint is made on.</summary>
		public RobotNumbersArray Elements { get; private set; }

		/// <summary>The host's id of the stored joint; it stays when the joint is written again.</summary>
		public int UniqueId { get; set; }

		internal RJointConnectionInfo Copy()
		{
			RJointConnectionInfo copy = (RJointConnectionInfo)MemberwiseClone();
			copy.Elements = new RobotNumbersArray(Enumerable.Range(1, Elements.Count).Select(Elements.Get));
			return copy;
		}
	}
}
