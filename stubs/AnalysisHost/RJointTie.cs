// Stand-in for the analysis host's tie joint (RobotOM): two bars (tubes or box sections) joined end to
// end through end plates, with stiffeners, bolts and welds. Lengths are in metres; flags are 1 (yes) or 0 (no).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RobotOM
{
	public class RJointTie : RJointConnection
	{
		public RJointTie()
		{
			PrimaryProfile = new RJointProfile();
			SecondaryProfile = new RJointProfile();
			Stiffeners = new RJointTieStiffeners();
			Plates = new RJointTiePlates();
			Connectors = new RJointTieConnectors();
		}

		public override IRJointConnectionType ConnectionType { get { return IRJointConnectionType.I_JCT_TIE; } }

		/// <summary>The first bar of the joint.</summary>
		public RJointProfile PrimaryProfile { get; private set; }

		/// <summary>The second bar of the joint.</summary>
		public RJointProfile SecondaryProfile { get; private set; }

		public RJointTieStiffeners Stiffeners { get; private set; }
		public RJointTiePlates Plates { get; private set; }
		public RJointTieConnectors Connectors { get; private set; }

		public int TheSameMaterialForAllComponents { get; set; }
		public int VaryingLoads { get; set; }

		/// <summary>The bolt classes of the host's bolt table.</summary>
		public RobotNamesArray BoltsClassVector
		{
			get
			{
				List<string> classes;
				return new RobotNamesArray(Owner != null && Owner.BoltClasses.TryGetValue(0, out classes) ? classes : new List<string>());
			}
		}

		/// <summary>The bolt diameters' names of the host's bolt table.</summary>
		public RobotNamesArray BoltsDimensionNamesVector
		{
			get { return new RobotNamesArray(Diameters(Owner).Select(d => d.Key)); }
		}

		/// <summary>On store the host takes the bars' sections and materials (for a joint in the structure), puts
		/// the joint at the node the two bars share, and works out the bolts' diameter from its bolt table.</summary>
		internal override void Complete(RJointConnectionInfo info, RobotStructure structure, RJointConnectionServer server)
		{
			RobotBar primary = info.Elements.Count > 0 ? structure.Bars.Get(info.Elements.Get(1)) as RobotBar : null;
			RobotBar secondary = info.Elements.Count > 1 ? structure.Bars.Get(info.Elements.Get(2)) as RobotBar : null;
			if (primary != null && secondary != null && info.Node <= 0)
			{
				if (primary.StartNode == secondary.StartNode || primary.StartNode == secondary.EndNode)
					info.Node = primary.StartNode;
				else if (primary.EndNode == secondary.StartNode || primary.EndNode == secondary.EndNode)
					info.Node = primary.EndNode;
			}
			if (info.DefType == IRJointConnectionDefType.I_JCDT_IN_STRUCTURE)
			{
				TakeBar(PrimaryProfile, primary);
				TakeBar(SecondaryProfile, secondary);
			}

			RJointTieBolts bolts = Connectors.Bolts;
			double diameter = 0;
			KeyValuePair<string, double> found = Diameters(server).FirstOrDefault(d => d.Key == bolts.DiameterName);
			if (found.Key != null)
				diameter = found.Value;
			else
				double.TryParse(bolts.DiameterName, NumberStyles.Float, CultureInfo.InvariantCulture, out diameter);
			bolts.Diameter = diameter;
		}

		private static void TakeBar(RJointProfile profile, RobotBar bar)
		{
			if (bar == null)
				return;
			profile.BarNumber = bar.Number;
			IRobotLabel section = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
			IRobotLabel material = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
			if (section != null)
				profile.Section = section.Name;
			if (material != null)
				profile.Material = material.Name;
		}

		private static List<KeyValuePair<string, double>> Diameters(RJointConnectionServer server)
		{
			List<KeyValuePair<string, double>> diameters;
			return server != null && server.BoltDiameters.TryGetValue(0, out diameters) ? diameters : new List<KeyValuePair<string, double>>();
		}
	}
}
