using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnGuss
{
	/// <summary>
	/// The gusset-plate cross bracing's data: the joint's common options, the four diagonals (each
	/// present or not, bolted or welded, its bar and its connector to the plate), the cut of the
	/// diagonals at the plate, the plate and its connectors, and the catalogue lists the pages offer.
	/// Lengths are in base units (metres), angles in degrees.
	/// </summary>
	public class Data : REX.Common.Steel.Connections.REXConnectionData<Data>
	{
		#region Enums

		public enum FixTypeParams { bolted = 0, welded = 1 }

		/// <summary>Which pair of diagonals runs through the plate uncut: upper left with lower right, lower
		/// left with upper right, or none (all four cut).</summary>
		public enum GussCrossProfCutParams { UperLeft_LowerRight = 0, LowerLeft_UperRight = 1, allCutted = 2 }

		/// <summary>How the bar's section lies on the plate: an angle by its long or short arm (or an
		/// equal-leg angle), each also turned over; a channel by its web or flange.</summary>
		public enum DiagPosition { long_arm = 0, long_arm_rot = 1, short_arm = 2, short_arm_rot = 3, isosceles = 4, isosceles_rot = 5, web = 6, flange = 7, flange_rot = 8 }

		/// <summary>Whether the bolts' shear plane passes through the threaded or the unthreaded part.</summary>
		public enum ShearPortionType { unthreaded = 0, threaded = 1 }

		/// <summary>The design code of the joint; the numbers of the codes the shared JointCodeNumber also
		/// numbers are the same (CM66 2, EN 1993-1-8 5).</summary>
		public enum JointCodeNumber : short
		{
			NONE = 0,
			CM66 = 2,
			EURO2004 = 5,
			EURO2004_NA = 6,
			EURO = 100,
			EURO2004_POL = 101,
			EURO2004_FRA = 102,
			EURO2004_SWE = 103,
			PN03200 = 104
		}

		#endregion

		#region Parameter classes

		public class GlobalParams
		{
			public enum ConnectionType { simple, cross, flange }

			public ConnectionType connectionType = ConnectionType.cross;
			public JointCodeNumber code = JointCodeNumber.NONE;
			/// <summary>True when the joint is made on bars of the structure (not standalone).</summary>
			public bool isFromStructure;
			/// <summary>True when one shear-plane option holds for all the bolts (allShearPortion).</summary>
			public bool isAllShearPortion;
			public ShearPortionType allShearPortion = ShearPortionType.unthreaded;
			public string[] availableMaterials = new string[0];
			public string[] boltsClassVector = new string[0];
			public string[] boltsDimensionNamesVector = new string[0];
			public double[] boltsDimensionsVector = new double[0];

			public void Copy(GlobalParams par)
			{
				connectionType = par.connectionType;
				code = par.code;
				isFromStructure = par.isFromStructure;
				isAllShearPortion = par.isAllShearPortion;
				allShearPortion = par.allShearPortion;
			}
		}

		/// <summary>A diagonal's bar: its section, angle to the chord, eccentricity and position.</summary>
		public class DiagParams
		{
			public SectionParams section = new SectionParams();
			public double alfa = 45;
			public double ec;
			public DiagPosition diagPosition = DiagPosition.long_arm;

			public void Copy(DiagParams par)
			{
				section = new SectionParams();
				section.Copy(par.section);
				alfa = par.alfa;
				ec = par.ec;
				diagPosition = par.diagPosition;
			}
		}

		/// <summary>A diagonal's connector to the plate: bolts (class, diameter, count, spacings, e1, e2)
		/// or welds (a, b, l1, l2).</summary>
		public class ConnectorParams
		{
			public string cls;
			public int class_idx = -1;
			public int diam_idx = -1;
			public double diameter;
			public int nb = 2;
			public List<double> spacing = new List<double>();
			public double e1 = 0.04;
			public double e2 = 0.04;
			public double a = 0.004;
			public double b = 0.004;
			public bool b_weld_exist;
			public double l1 = 0.1;
			public double l2 = 0.1;
			public ShearPortionType shearPortion = ShearPortionType.unthreaded;

			public void Copy(ConnectorParams par)
			{
				cls = par.cls;
				class_idx = par.class_idx;
				diam_idx = par.diam_idx;
				diameter = par.diameter;
				nb = par.nb;
				spacing = new List<double>(par.spacing);
				e1 = par.e1;
				e2 = par.e2;
				a = par.a;
				b = par.b;
				b_weld_exist = par.b_weld_exist;
				l1 = par.l1;
				l2 = par.l2;
				shearPortion = par.shearPortion;
			}
		}

		/// <summary>One of the four diagonals: present or not, how it is fixed, its bar and connector.</summary>
		public class BarParams
		{
			public bool exist;
			public FixTypeParams fixType = FixTypeParams.bolted;
			public DiagParams bar = new DiagParams();
			public ConnectorParams connector = new ConnectorParams();

			public void Copy(BarParams par)
			{
				exist = par.exist;
				fixType = par.fixType;
				bar.Copy(par.bar);
				connector.Copy(par.connector);
			}
		}

		public class GussCrossParams
		{
			public GussCrossProfCutParams profileCut = GussCrossProfCutParams.UperLeft_LowerRight;
		}

		/// <summary>The gusset plate: length, height, thickness, corner cuts h1-h4/v1-v4, edge distances,
		/// material, how it is fixed to the chord and how the bar lies on it.</summary>
		public class PlateParams
		{
			public enum ProfilePosition { vertical, diagonal }

			public double lp = 0.4, hp = 0.4, tp = 0.01;
			public double h1, v1, h2, v2, h3, v3, h4, v4;
			public double eh, ev, e0;
			public string materialName = "";
			public FixTypeParams fixType = FixTypeParams.welded;
			public ProfilePosition profilePosition = ProfilePosition.vertical;
		}

		public class PlateConnectorsParams
		{
			public bool isPlateToMainCorner;
		}

		#endregion

		public GlobalParams globalParams = new GlobalParams();
		public BarParams diagonalUpperLeft = new BarParams();
		public BarParams diagonalUpperRight = new BarParams();
		public BarParams diagonalLowerRight = new BarParams();
		public BarParams diagonalLowerLeft = new BarParams();
		public GussCrossParams gussetCross = new GussCrossParams();
		public PlateParams gussetPlate = new PlateParams();
		public PlateConnectorsParams plateConnectors = new PlateConnectorsParams();

		/// <summary>The name of the joint's design code, as the host gives it.</summary>
		public string CodeName = "";

		public Data(REXExtension Ext)
			: base(Ext)
		{
		}

		/// <summary>The diagonals in the order the pages number them: 1 upper left, 2 upper right, 3 lower
		/// right, 4 lower left.</summary>
		public BarParams[] Diagonals
		{
			get { return new[] { diagonalUpperLeft, diagonalUpperRight, diagonalLowerRight, diagonalLowerLeft }; }
		}

		/// <summary>
		/// Another gusset data fits this one's geometry when the same diagonals exist with the same
		/// sections.
		/// </summary>
		public override bool IfGeometryFit(Data Data)
		{
			if (Data == null)
				return false;
			for (int i = 0; i < 4; i++)
			{
				if (Data.Diagonals[i].exist != Diagonals[i].exist || Data.Diagonals[i].bar.section.name != Diagonals[i].bar.section.name)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Takes over the diagonals and the joint's options of the other data.
		/// </summary>
		public override void ActualizeParameters(Data Data)
		{
			globalParams.Copy(Data.globalParams);
			for (int i = 0; i < 4; i++)
				Diagonals[i].Copy(Data.Diagonals[i]);
			gussetCross.profileCut = Data.gussetCross.profileCut;
		}

		/// <summary>The gusset keeps the host's own material names: nothing to convert.</summary>
		public override void ConvertContent2Context(REX.API.Steel.IContentConverter ContentConverter)
		{
		}

		public override void ConvertContent2General(REX.API.Steel.IContentConverter ContentConverter)
		{
		}
	}
}
