// Stand-in for the detailing host's model (ASD.RbcsCommon): its parts and connections by id, the
// connections' stored text, the default objects, the steel materials and bolt table, and what the user
// picks (parts for a new joint, a joint to modify, parts selected on screen). A run fills it, the module
// works on it, and the run prints it.
using System.Collections.Generic;
using System.Linq;
using ASD.RbcsCommon.RBCSGeometry;
using ASD.RbcsCommon.RBCSParts;

namespace ASD.RbcsCommon
{
	public static class RbcsModel
	{
		private static int s_NextId = 1;

		public static Dictionary<int, RbcsPart> Parts { get; } = new Dictionary<int, RbcsPart>();

		public static Dictionary<int, RbcsConnectionRecord> Connections { get; } = new Dictionary<int, RbcsConnectionRecord>();

		public static List<string> Materials { get; } = new List<string>();

		public static List<double> BoltDiameters { get; } = new List<double>();

		public static List<string> BoltGrades { get; } = new List<string>();

		/// <summary>The default plate material and the model's length unit (1: millimetres).</summary>
		public static string DefaultPlateMaterial { get; set; } = "";
		public static int Units { get; set; } = 1;

		/// <summary>The parts the user picks, in order, when a command asks for one.</summary>
		public static Queue<int> Picks { get; } = new Queue<int>();

		/// <summary>The joints the user picked to modify.</summary>
		public static List<int> PickedConnections { get; } = new List<int>();

		/// <summary>What the user selects on screen.</summary>
		public static List<int> ScreenSelection { get; } = new List<int>();

		/// <summary>The joint a copy or an update starts from; 0 for none.</summary>
		public static int CopySource { get; set; }

		public static void Clear()
		{
			Parts.Clear();
			Connections.Clear();
			Materials.Clear();
			BoltDiameters.Clear();
			BoltGrades.Clear();
			Picks.Clear();
			PickedConnections.Clear();
			ScreenSelection.Clear();
			CopySource = 0;
			s_NextId = 1;
		}

		public static int NewId() { return s_NextId++; }

		/// <summary>Writes a copy of the part (a new part gets its id).</summary>
		internal static void Store(RbcsPart part)
		{
			if (part.IDPart == 0)
				part.IDPart = NewId();
			Parts[part.IDPart] = part.Copy();
		}

		/// <summary>Reads the stored part's values into the object.</summary>
		internal static void Read(RbcsPart part)
		{
			RbcsPart stored;
			if (!Parts.TryGetValue(part.IDPart, out stored) || stored.GetType() != part.GetType())
				return;
			foreach (var property in part.GetType().GetProperties().Where(p => p.CanWrite && p.GetSetMethod() != null))
				property.SetValue(part, property.GetValue(stored));
			if (part is RbcsProfile)
			{
				((RbcsProfile)part).Machinings.Clear();
				((RbcsProfile)part).Machinings.AddRange(((RbcsProfile)stored).Machinings);
			}
		}

		/// <summary>A copy of the stored part; null when there is none.</summary>
		public static RbcsPart Get(int id)
		{
			RbcsPart part;
			return Parts.TryGetValue(id, out part) ? part.Copy() : null;
		}

		public static void Remove(int id) { Parts.Remove(id); }

		/// <summary>The way of an automatic weld: the master profile's outline at its end nearest the slave part.</summary>
		internal static WeldAutoWay FindWay(RbcsAutoWeld weld)
		{
			RbcsProfile master = Get(weld.MasterPart) as RbcsProfile;
			RbcsPart slave = Get(weld.SlavePart);
			if (master == null || slave == null)
				return new WeldAutoWay(new WeldSegment[0]);
			Point3d near = slave is RbcsPlate ? ((RbcsPlate)slave).Origin : slave is RbcsProfile ? ((RbcsProfile)slave).SPathPoint.MiddlePoint(((RbcsProfile)slave).EPathPoint) : slave.Matrix.Origin;
			double along = master.SPathPoint.DistTo(near) <= master.EPathPoint.DistTo(near) ? 0 : master.Length;
			return new WeldAutoWay(new[] { new WeldSegment(master.Outline(along)) });
		}
	}

	/// <summary>What the model keeps of a connection: its name, origin, the parts it joins, the parts it
	/// made, its stored text and whether it was made valid.</summary>
	public class RbcsConnectionRecord
	{
		public RbcsConnectionRecord()
		{
			Name = "";
			Origin = new Point3d();
			BaseParts = new List<int>();
			Made = new List<int>();
			Text = "";
		}

		public string Name { get; set; }
		public Point3d Origin { get; set; }
		public List<int> BaseParts { get; private set; }
		public List<int> Made { get; private set; }
		public string Text { get; set; }
		public bool Valid { get; set; }

		/// <summary>A default object (settings only), with its key.</summary>
		public string DefaultKey { get; set; }
	}
}
