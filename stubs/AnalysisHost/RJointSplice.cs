// Stand-in for the analysis host's splice joint (RobotOM): two bars (beam to beam or column to
// column) joined by cover plates on the web and the flanges, each plate bolted or welded to each bar.
// The plates, bolt sets and plate joint types are kept one a property, so a model file can set them
// and a print shows them; get_Plate, get_Bolts and the indexer reach them by their enum.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RobotOM
{
	public class RJointSplice : RJointConnection, IRJointSplice
	{
		public RJointSplice()
		{
			PrimaryProfile = new RJointProfile();
			SecondaryProfile = new RJointProfile();
			PlateWeb = new RJointSplicePlate { Type = IRJointSplicePlateType.I_JSPT_PLATE_WEB };
			PlateUpperFlangeExternal = new RJointSplicePlate { Type = IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_EXTERNAL };
			PlateUpperFlangeInternal = new RJointSplicePlate { Type = IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_INTERNAL };
			PlateLowerFlangeExternal = new RJointSplicePlate { Type = IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_EXTERNAL };
			PlateLowerFlangeInternal = new RJointSplicePlate { Type = IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_INTERNAL };
			BoltsWebSecondary = new RJointSpliceBolts { SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_SECONDARY };
			BoltsWebPrimary = new RJointSpliceBolts { SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_PRIMARY };
			BoltsUpperFlangeSecondary = new RJointSpliceBolts { SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_SECONDARY };
			BoltsUpperFlangePrimary = new RJointSpliceBolts { SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_PRIMARY };
			BoltsLowerFlangeSecondary = new RJointSpliceBolts { SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_SECONDARY };
			BoltsLowerFlangePrimary = new RJointSpliceBolts { SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_PRIMARY };
			Welds = new RJointSpliceWelds();
		}

		public override IRJointConnectionType ConnectionType { get { return IRJointConnectionType.I_JCT_SPLICE; } }

		public IRJointSpliceType SubType { get; set; }
		public int Symmetrical { get; set; }
		public int AlignUpperBarsEdge { get; set; }
		public int TheSameMaterialForAllComponents { get; set; }
		public int TheSameSettingsForAllBolts { get; set; }
		public int TheSameThicknessForWebWelds { get; set; }
		public int TheSameThicknessForFlangeWelds { get; set; }
		public double DistanceBetweenBarsEdge { get; set; }
		public double DistanceFromBarAxis { get; set; }

		/// <summary>The joint's first bar and its second.</summary>
		public RJointProfile PrimaryProfile { get; private set; }
		public RJointProfile SecondaryProfile { get; private set; }

		public RJointSplicePlate PlateWeb { get; private set; }
		public RJointSplicePlate PlateUpperFlangeExternal { get; private set; }
		public RJointSplicePlate PlateUpperFlangeInternal { get; private set; }
		public RJointSplicePlate PlateLowerFlangeExternal { get; private set; }
		public RJointSplicePlate PlateLowerFlangeInternal { get; private set; }

		public RJointSpliceBolts BoltsWebSecondary { get; private set; }
		public RJointSpliceBolts BoltsWebPrimary { get; private set; }
		public RJointSpliceBolts BoltsUpperFlangeSecondary { get; private set; }
		public RJointSpliceBolts BoltsUpperFlangePrimary { get; private set; }
		public RJointSpliceBolts BoltsLowerFlangeSecondary { get; private set; }
		public RJointSpliceBolts BoltsLowerFlangePrimary { get; private set; }

		public RJointSpliceWelds Welds { get; private set; }

		/// <summary>How each plate set is joined to its bar (bolted: 0, the host's default).</summary>
		public IRJointSplicePlateJointType JointWebSecondary { get; set; }
		public IRJointSplicePlateJointType JointWebPrimary { get; set; }
		public IRJointSplicePlateJointType JointUpperFlangeSecondary { get; set; }
		public IRJointSplicePlateJointType JointUpperFlangePrimary { get; set; }
		public IRJointSplicePlateJointType JointLowerFlangeSecondary { get; set; }
		public IRJointSplicePlateJointType JointLowerFlangePrimary { get; set; }

		[IndexerName("PlateJointType")]
		public IRJointSplicePlateJointType this[IRJointSplicePlatesSetType sType]
		{
			get
			{
				switch (sType)
				{
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_SECONDARY: return JointWebSecondary;
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_PRIMARY: return JointWebPrimary;
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_SECONDARY: return JointUpperFlangeSecondary;
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_PRIMARY: return JointUpperFlangePrimary;
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_LOWER_FLANGE_SECONDARY: return JointLowerFlangeSecondary;
					default: return JointLowerFlangePrimary;
				}
			}
			set
			{
				switch (sType)
				{
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_SECONDARY: JointWebSecondary = value; break;
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_PRIMARY: JointWebPrimary = value; break;
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_SECONDARY: JointUpperFlangeSecondary = value; break;
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_PRIMARY: JointUpperFlangePrimary = value; break;
					case IRJointSplicePlatesSetType.I_JSPST_PLATES_LOWER_FLANGE_SECONDARY: JointLowerFlangeSecondary = value; break;
					default: JointLowerFlangePrimary = value; break;
				}
			}
		}

		public RJointSplicePlate get_Plate(IRJointSplicePlateType plateType)
		{
			switch (plateType)
			{
				case IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_EXTERNAL: return PlateUpperFlangeExternal;
				case IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_INTERNAL: return PlateUpperFlangeInternal;
				case IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_EXTERNAL: return PlateLowerFlangeExternal;
				case IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_INTERNAL: return PlateLowerFlangeInternal;
				default: return PlateWeb;
			}
		}

		public RJointSpliceBolts get_Bolts(IRJointSpliceBoltsSetType boltsSetType)
		{
			switch (boltsSetType)
			{
				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_SECONDARY: return BoltsWebSecondary;
				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_PRIMARY: return BoltsWebPrimary;
				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_SECONDARY: return BoltsUpperFlangeSecondary;
				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_PRIMARY: return BoltsUpperFlangePrimary;
				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_SECONDARY: return BoltsLowerFlangeSecondary;
				default: return BoltsLowerFlangePrimary;
			}
		}

		/// <summary>The bolt diameters' names of the host's bolt table (table 0).</summary>
		public RobotNamesArray BoltsDimensionNamesVector
		{
			get { return new RobotNamesArray(Diameters().Select(d => d.Key)); }
		}

		public RobotNamesArray BoltsClassVector
		{
			get
			{
				List<string> classes;
				return new RobotNamesArray(Owner != null && Owner.BoltClasses.TryGetValue(0, out classes) ? classes : new List<string>());
			}
		}

		/// <summary>On store the host takes, for a joint in the structure, the two profiles from the joint's two
		/// bars and puts the joint at their shared node (else at the first bar's end), and works out each bolt
		/// set's diameter from its name.</summary>
		internal override void Complete(RJointConnectionInfo info, RobotStructure structure, RJointConnectionServer server)
		{
			RobotBar primary = info.Elements.Count > 0 ? structure.Bars.Get(info.Elements.Get(1)) as RobotBar : null;
			RobotBar secondary = info.Elements.Count > 1 ? structure.Bars.Get(info.Elements.Get(2)) as RobotBar : null;
			if (primary != null && secondary != null)
			{
				if (info.Node <= 0)
				{
					if (primary.StartNode == secondary.StartNode || primary.StartNode == secondary.EndNode)
						info.Node = primary.StartNode;
					else
						info.Node = primary.EndNode;
				}
				if (info.DefType == IRJointConnectionDefType.I_JCDT_IN_STRUCTURE)
				{
					TakeBar(PrimaryProfile, primary);
					TakeBar(SecondaryProfile, secondary);
				}
			}

			List<KeyValuePair<string, double>> diameters = Diameters(server);
			foreach (RJointSpliceBolts bolts in new[] { BoltsWebSecondary, BoltsWebPrimary, BoltsUpperFlangeSecondary, BoltsUpperFlangePrimary, BoltsLowerFlangeSecondary, BoltsLowerFlangePrimary })
				bolts.Diameter = diameters.FirstOrDefault(d => d.Key == bolts.DiameterName).Value;
		}

		private static void TakeBar(RJointProfile profile, RobotBar bar)
		{
			profile.BarNumber = bar.Number;
			IRobotLabel section = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
			IRobotLabel material = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
			if (section != null)
				profile.Section = section.Name;
			if (material != null)
				profile.Material = material.Name;
		}

		private List<KeyValuePair<string, double>> Diameters(RJointConnectionServer server = null)
		{
			server = server ?? Owner;
			List<KeyValuePair<string, double>> diameters;
			return server != null && server.BoltDiameters.TryGetValue(0, out diameters) ? diameters : new List<KeyValuePair<string, double>>();
		}
	}
}
