// Stand-in for the analysis host's column-base joints (RobotOM): what the pinned and the fixed base
// share: the column, plates, stiffeners, anchors, wedge, welds, foundation, code data, element
// materials and the code checks that are switched on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RobotOM
{
	public abstract class RJointColumnBase : RJointConnection
	{
		private Dictionary<IRJointColumnBElementType, string> materials = new Dictionary<IRJointColumnBElementType, string>();
		private HashSet<IRJointColumnBaseCEBFailureType> cebChecks = new HashSet<IRJointColumnBaseCEBFailureType>();

		protected RJointColumnBase()
		{
			Profile = new RJointProfile();
			Base = new RJointPlate();
			FootPlate = new RJointFootPlate();
			Washer = new RJointPlate();
			SimpleStiff = new RJointFootStiff();
			TrapezoidStiff = new RJointFootStiff();
			Anchor = new RJointAnchor();
			Wedge = new RJointWedge();
			Welds = new RJointColumnBaseWelds();
			Foundation = new RJointFoundation();
		}

		/// <summary>The column.</summary>
		public RJointProfile Profile { get; private set; }
		public RJointPlate Base { get; private set; }
		public RJointFootPlate FootPlate { get; private set; }
		public RJointPlate Washer { get; private set; }
		public RJointFootStiff SimpleStiff { get; private set; }
		public RJointFootStiff TrapezoidStiff { get; private set; }
		public RJointAnchor Anchor { get; private set; }
		public RJointWedge Wedge { get; private set; }
		public RJointColumnBaseWelds Welds { get; private set; }
		public RJointFoundation Foundation { get; private set; }

		public int IsSwayFrame { get; set; }
		public double ColumnLength { get; set; }
		public double BetaCoeff { get; set; }

		public string GetMaterialName(IRJointColumnBElementType element)
		{
			string name;
			return materials.TryGetValue(element, out name) ? name : "";
		}

		public void SetMaterialName(IRJointColumnBElementType element, string name) { materials[element] = name; }

		public bool IsTurnedOnVerificationCEBFailure(IRJointColumnBaseCEBFailureType check) { return cebChecks.Contains(check); }

		public void TurnedOnVerificationCEBFailure(IRJointColumnBaseCEBFailureType check, bool on)
		{
			if (on)
				cebChecks.Add(check);
			else
				cebChecks.Remove(check);
		}

		/// <summary>The bolt classes of the bolt table (0: bolts; 1 and up: an anchor type's table).</summary>
		public RobotNamesArray BoltsClassVector(int table)
		{
			List<string> classes;
			return new RobotNamesArray(Owner != null && Owner.BoltClasses.TryGetValue(table, out classes) ? classes : new List<string>());
		}

		public RobotNamesArray BoltsDimensionNamesVector(int table)
		{
			return new RobotNamesArray(Diameters(table).Select(d => d.Key));
		}

		/// <summary>The diameters (m) of the bolt table, in the order of their names.</summary>
		public RobotValuesArray BoltsDimensionsVector(int table)
		{
			return new RobotValuesArray(Diameters(table).Select(d => d.Value));
		}

		/// <summary>On store the host takes the column from the joint's bar (for a joint in the structure), puts the
		/// base at the bar's lower node, and works out the anchor bolts' diameter and area from its bolt tables.</summary>
		internal override void Complete(RJointConnectionInfo info, RobotStructure structure, RJointConnectionServer server)
		{
			RobotBar bar = info.Elements.Count > 0 ? structure.Bars.Get(info.Elements.Get(1)) as RobotBar : null;
			if (bar != null)
			{
				if (info.Node <= 0)
				{
					RobotNode start = structure.Nodes.Get(bar.StartNode) as RobotNode;
					RobotNode end = structure.Nodes.Get(bar.EndNode) as RobotNode;
					info.Node = start != null && end != null && start.Z < end.Z ? bar.StartNode : bar.EndNode;
				}
				if (info.DefType == IRJointConnectionDefType.I_JCDT_IN_STRUCTURE)
				{
					Profile.BarNumber = bar.Number;
					IRobotLabel section = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
					IRobotLabel material = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
					if (section != null)
						Profile.Section = section.Name;
					if (material != null)
						Profile.Material = material.Name;
				}
			}

			double diameter = 0;
			KeyValuePair<string, double> found = server.BoltDiameters.Values.SelectMany(t => t).FirstOrDefault(d => d.Key == Anchor.Bolts.DiameterName);
			if (found.Key != null)
				diameter = found.Value;
			else
				double.TryParse(Anchor.Bolts.DiameterName, NumberStyles.Float, CultureInfo.InvariantCulture, out diameter);
			Anchor.Bolts.Diameter = (int)Math.Round(diameter * 1000);
			Anchor.Bolts.Area = Math.PI * diameter * diameter / 4;
		}

		private List<KeyValuePair<string, double>> Diameters(int table)
		{
			List<KeyValuePair<string, double>> diameters;
			return Owner != null && Owner.BoltDiameters.TryGetValue(table, out diameters) ? diameters : new List<KeyValuePair<string, double>>();
		}
	}
}
