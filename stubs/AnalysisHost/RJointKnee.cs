// Stand-in for the analysis host's knee joint (RobotOM): a beam joined to a column by a bolted end
// plate (or welded), with brackets, column flange plates, tension plates, stiffeners, welds, the
// parts' materials and the code parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RobotOM
{
	public class RJointKnee : RJointConnection
	{
		public RJointKnee()
		{
			IsBolted = 1;
			DefComponentMaterial = "";
			Column = new RJointProfile();
			Beam = new RJointProfile();
			Plate = new RJointPlate();
			MaterPlates = new RJointMaterial();
			FlanPlateUpper = new RJointPlate();
			FlanPlateLower = new RJointPlate();
			Bolts = new RJointKneeBolts();
			BracketUp = new RJointKneeBracket();
			BracketLow = new RJointKneeBracket();
			VStiffUp = new RJointPlate();
			VStiffLow = new RJointPlate();
			TensionPlateUp = new RJointPlate();
			TensionPlateLow = new RJointPlate();
			WebColumnStiffenerHUpper = new RJointPlate();
			WebColumnStiffenerHLower = new RJointPlate();
			WebBeamStiffenerVUpper = new RJointPlate();
			WebBeamStiffenerVLower = new RJointPlate();
			StiffDiag = new RJointKneeStiffDiag();
			WebPlate = new RJointKneeWebPlate();
			WeldFlange = new RJointKneeWeld();
			WeldWeb = new RJointKneeWeld();
			WeldStiff = new RJointKneeWeld();
			WeldBracketUpFlange = new RJointKneeWeld();
			WeldBracketDownFlange = new RJointKneeWeld();
			Materials = new RJointKneeMaterials();
			CodeParamsEC32 = new RJointKneeCodeParamsEC32();
			CodeParamsPN90 = new RJointKneeCodeParamsPN90();
			CodeParamsCM66 = new RJointKneeCodeParamsCM66();
		}

		/// <summary>A bolted knee (end plate) or a welded one, as IsBolted says.</summary>
		public override IRJointConnectionType ConnectionType
		{
			get { return IsBolted == 1 ? IRJointConnectionType.I_JCT_KNEE_BOLTED : IRJointConnectionType.I_JCT_KNEE_WELDED; }
		}

		public IRJointKneeType KneeType { get; set; }
		public int IsBolted { get; set; }
		public int IsDefComponentMaterialSet { get; set; }
		public string DefComponentMaterial { get; set; }

		public RJointProfile Column { get; private set; }
		public RJointProfile Beam { get; private set; }

		/// <summary>The end plate and how far it reaches past the beam's upper and lower flange.</summary>
		public RJointPlate Plate { get; private set; }
		public double PlatePosition { get; set; }
		public double PlatePositionLow { get; set; }
		public RJointMaterial MaterPlates { get; private set; }

		/// <summary>The plates on the column's flange at the upper and lower bolts, and their distances.</summary>
		public RJointPlate FlanPlateUpper { get; private set; }
		public RJointPlate FlanPlateLower { get; private set; }
		public double FlanPlatePosUpper { get; set; }
		public double FlanPlatePosLower { get; set; }

		public RJointKneeBolts Bolts { get; private set; }

		public RJointKneeBracket BracketUp { get; private set; }
		public RJointKneeBracket BracketLow { get; private set; }
		public RJointPlate VStiffUp { get; private set; }
		public RJointPlate VStiffLow { get; private set; }
		public IRJointKneeReinfType StiffTypeUp { get; set; }
		public IRJointKneeReinfType StiffTypeLow { get; set; }

		public RJointPlate TensionPlateUp { get; private set; }
		public RJointPlate TensionPlateLow { get; private set; }

		public RJointPlate WebColumnStiffenerHUpper { get; private set; }
		public RJointPlate WebColumnStiffenerHLower { get; private set; }
		public RJointPlate WebBeamStiffenerVUpper { get; private set; }
		public RJointPlate WebBeamStiffenerVLower { get; private set; }

		public IRJointWebStiffType WebStiffType { get; set; }
		public RJointKneeStiffDiag StiffDiag { get; private set; }
		public RJointKneeWebPlate WebPlate { get; private set; }

		public RJointKneeWeld WeldFlange { get; private set; }
		public RJointKneeWeld WeldWeb { get; private set; }
		public RJointKneeWeld WeldStiff { get; private set; }
		public RJointKneeWeld WeldBracketUpFlange { get; private set; }
		public RJointKneeWeld WeldBracketDownFlange { get; private set; }

		public RJointKneeMaterials Materials { get; private set; }

		public RJointKneeCodeParamsEC32 CodeParamsEC32 { get; private set; }
		public RJointKneeCodeParamsPN90 CodeParamsPN90 { get; private set; }
		public RJointKneeCodeParamsCM66 CodeParamsCM66 { get; private set; }

		public string get_Material(IRJointKneeMaterials part)
		{
			switch (part)
			{
				case IRJointKneeMaterials.IRJK_MAT_Plate: return Materials.Plate;
				case IRJointKneeMaterials.IRJK_MAT_WebStiffH: return Materials.WebStiffH;
				case IRJointKneeMaterials.IRJK_MAT_FlangeStiff: return Materials.FlangeStiff;
				case IRJointKneeMaterials.IRJK_MAT_TensionPlateUp: return Materials.TensionPlateUp;
				default: return Materials.TensionPlateLow;
			}
		}

		public void set_Material(IRJointKneeMaterials part, string name)
		{
			switch (part)
			{
				case IRJointKneeMaterials.IRJK_MAT_Plate: Materials.Plate = name; break;
				case IRJointKneeMaterials.IRJK_MAT_WebStiffH: Materials.WebStiffH = name; break;
				case IRJointKneeMaterials.IRJK_MAT_FlangeStiff: Materials.FlangeStiff = name; break;
				case IRJointKneeMaterials.IRJK_MAT_TensionPlateUp: Materials.TensionPlateUp = name; break;
				default: Materials.TensionPlateLow = name; break;
			}
		}

		/// <summary>The bolt classes, diameter names and diameters (m) of the host's bolt table.</summary>
		public RobotNamesArray BoltsClassVector
		{
			get
			{
				List<string> classes;
				return new RobotNamesArray(Owner != null && Owner.BoltClasses.TryGetValue(0, out classes) ? classes : new List<string>());
			}
		}

		public RobotNamesArray BoltsDimensionNamesVector { get { return new RobotNamesArray(Diameters().Select(d => d.Key)); } }

		public RobotValuesArray BoltsDimensionsVector { get { return new RobotValuesArray(Diameters().Select(d => d.Value)); } }

		/// <summary>On store the host takes the column and the beam from the joint's bars (for a joint in the
		/// structure: the steeper bar is the column, the beam's angle is its slope), puts the joint at the
		/// bars' shared node, and works out the bolts' diameter from its bolt table.</summary>
		internal override void Complete(RJointConnectionInfo info, RobotStructure structure, RJointConnectionServer server)
		{
			RobotBar first = info.Elements.Count > 1 ? structure.Bars.Get(info.Elements.Get(1)) as RobotBar : null;
			RobotBar second = info.Elements.Count > 1 ? structure.Bars.Get(info.Elements.Get(2)) as RobotBar : null;
			if (first != null && second != null)
			{
				if (Slope(first, structure) < Slope(second, structure))
				{
					RobotBar bar = first;
					first = second;
					second = bar;
				}
				int[] shared = new[] { first.StartNode, first.EndNode }.Intersect(new[] { second.StartNode, second.EndNode }).ToArray();
				if (info.Node <= 0 && shared.Length > 0)
					info.Node = shared[0];
				if (info.DefType == IRJointConnectionDefType.I_JCDT_IN_STRUCTURE)
				{
					Take(Column, first);
					Take(Beam, second);
					Beam.Angle = Slope(second, structure) * 180.0 / Math.PI;
				}
			}

			Bolts.Diameter = 0;
			KeyValuePair<string, double> found = Diameters().FirstOrDefault(d => d.Key == Bolts.DiameterName);
			if (found.Key != null)
				Bolts.Diameter = found.Value;
		}

		private static void Take(RJointProfile profile, RobotBar bar)
		{
			profile.BarNumber = bar.Number;
			IRobotLabel section = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
			IRobotLabel material = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
			if (section != null)
				profile.Section = section.Name;
			if (material != null)
				profile.Material = material.Name;
		}

		/// <summary>The bar's angle to the horizontal, 0 to pi/2.</summary>
		private static double Slope(RobotBar bar, RobotStructure structure)
		{
			RobotNode start = structure.Nodes.Get(bar.StartNode) as RobotNode;
			RobotNode end = structure.Nodes.Get(bar.EndNode) as RobotNode;
			if (start == null || end == null)
				return 0;
			double horizontal = Math.Sqrt((end.X - start.X) * (end.X - start.X) + (end.Y - start.Y) * (end.Y - start.Y));
			return Math.Atan2(Math.Abs(end.Z - start.Z), horizontal);
		}

		private List<KeyValuePair<string, double>> Diameters()
		{
			List<KeyValuePair<string, double>> diameters;
			return Owner != null && Owner.BoltDiameters.TryGetValue(0, out diameters) ? diameters : new List<KeyValuePair<string, double>>();
		}
	}
}
