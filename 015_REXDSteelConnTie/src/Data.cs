using System.Collections.Generic;
using System.Drawing;
using Autodesk.REX.Framework;
using REX.API.Steel;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnTie
{
	/// <summary>
	/// The tie joint's data: the two bars, the joint's common options, stiffeners, end plates,
	/// bolts and welds, the code, and the catalogue lists the pages offer. Lengths are in base
	/// units (metres).
	/// </summary>
	internal class Data : REXConnectionData<Data>
	{
		#region Parameter classes

		public class BarParams
		{
			public SectionParams Section = new SectionParams();

			public void Copy(BarParams par)
			{
				Section = new SectionParams();
				Section.Copy(par.Section);
			}
		}

		public class GeometryParams
		{
			/// <summary>True when the joint is made on bars of the structure (not standalone).</summary>
			public bool isFromStructure;
			public bool theSameMaterial;
			public bool varyingLoads;

			public void Copy(GeometryParams par)
			{
				isFromStructure = par.isFromStructure;
				theSameMaterial = par.theSameMaterial;
				varyingLoads = par.varyingLoads;
			}
		}

		public class StiffenersParams
		{
			public enum Type { No, Radial, Radial2Bolts, Vertical, Horizontal, VerticalAndHorizontal }

			public Type type = Type.No;
			public double heigth;
			public double length;
			public double thickness;
			public double cutVertical;
			public double cutHorizontal;
			public string materialName = "";

			public void Copy(StiffenersParams par)
			{
				type = par.type;
				heigth = par.heigth;
				length = par.length;
				thickness = par.thickness;
				cutVertical = par.cutVertical;
				cutHorizontal = par.cutHorizontal;
				materialName = par.materialName;
			}
		}

		public class PlatesParams
		{
			public double length;
			public double width;
			public double thick;
			public string materialName = "";

			public void Copy(PlatesParams par)
			{
				length = par.length;
				width = par.width;
				thick = par.thick;
				materialName = par.materialName;
			}
		}

		public class BoltsParams
		{
			/// <summary>The bolt pattern; a staggered one sits on a circular plate (BRA_COLUMN).</summary>
			public enum ArrangementType { Rectangular = 1, Edge, Staggered, BRA_COLUMN = Staggered, Circular }

			/// <summary>The diameters' names and the classes the host offers.</summary>
			public string[] diam = new string[0];
			public string[] cls = new string[0];

			/// <summary>The diameters (base units) in the order of diam.</summary>
			public List<double> diams = new List<double>();

			public int diam_idx = -1;
			public int cls_idx = -1;
			public string diam_selected = "";
			public string cls_selected = "";
			public double diameter;
			public char category = 'D';
			public ArrangementType arrangement = ArrangementType.Rectangular;
			public int horizontalNumber = 2;
			public int verticalNumber = 2;
			public double e1h;
			public double e1v;
			public double e2h;
			public double e2v;
			public double spacingH;
			public double spacingV;
			public bool horizontalSpacingInputByDistanceFromEdge;
			public bool verticalSpacingInputByDistanceFromEdge;

			/// <summary>Friction coefficient and hole factor of the code.</summary>
			public double mi;
			public double ks;

			public void Copy(BoltsParams par)
			{
				diam = (string[])par.diam.Clone();
				cls = (string[])par.cls.Clone();
				diams = new List<double>(par.diams);
				diam_idx = par.diam_idx;
				cls_idx = par.cls_idx;
				diam_selected = par.diam_selected;
				cls_selected = par.cls_selected;
				diameter = par.diameter;
				category = par.category;
				arrangement = par.arrangement;
				horizontalNumber = par.horizontalNumber;
				verticalNumber = par.verticalNumber;
				e1h = par.e1h;
				e1v = par.e1v;
				e2h = par.e2h;
				e2v = par.e2v;
				spacingH = par.spacingH;
				spacingV = par.spacingV;
				horizontalSpacingInputByDistanceFromEdge = par.horizontalSpacingInputByDistanceFromEdge;
				verticalSpacingInputByDistanceFromEdge = par.verticalSpacingInputByDistanceFromEdge;
				mi = par.mi;
				ks = par.ks;
			}
		}

		public class WeldsParams
		{
			public enum WeldType { Fillet, Butt }

			public double a_w;
			public double a_s;
			public WeldType barsType = WeldType.Fillet;
			public WeldType stiffenersType = WeldType.Fillet;

			public void Copy(WeldsParams par)
			{
				a_w = par.a_w;
				a_s = par.a_s;
				barsType = par.barsType;
				stiffenersType = par.stiffenersType;
			}
		}

		#endregion

		public JointCodeNumber code;
		public string CodeName = "";
		public string[] availableMaterials = new string[0];

		/// <summary>Where the window stands in the host.</summary>
		public Point Location;

		public BarParams PrimaryBar = new BarParams();
		public BarParams SecondaryBar = new BarParams();
		public GeometryParams Geometry = new GeometryParams();
		public StiffenersParams Stiffeners = new StiffenersParams();
		public PlatesParams Plates = new PlatesParams();
		public BoltsParams Bolts = new BoltsParams();
		public WeldsParams Welds = new WeldsParams();

		/// <summary>The general names of the materials (ConvertContent2General), by the part they belong to.</summary>
		public Dictionary<string, object> ContentList = new Dictionary<string, object>();

		public Data(REXExtension Ext)
			: base(Ext)
		{
		}

		/// <summary>
		/// A copy of the data: the same extension, every part copied.
		/// </summary>
		public Data(Data data)
			: base(data.ThisExtension)
		{
			SourceContext = data.SourceContext;
			code = data.code;
			CodeName = data.CodeName;
			availableMaterials = (string[])data.availableMaterials.Clone();
			Location = data.Location;
			ContentList = new Dictionary<string, object>(data.ContentList);
			ActualizeParameters(data);
		}

		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			Stiffeners.type = StiffenersParams.Type.No;
			Stiffeners.heigth = 0.1;
			Stiffeners.length = 0.1;
			Stiffeners.thickness = 0.01;
			Stiffeners.cutVertical = 0.015;
			Stiffeners.cutHorizontal = 0.015;

			Plates.length = 0.3;
			Plates.width = 0.3;
			Plates.thick = 0.02;

			Bolts.category = 'D';
			Bolts.arrangement = BoltsParams.ArrangementType.Rectangular;
			Bolts.horizontalNumber = 2;
			Bolts.verticalNumber = 2;
			Bolts.e1h = Bolts.e1v = Bolts.e2h = Bolts.e2v = 0.04;
			Bolts.spacingH = Bolts.spacingV = 0.1;
			Bolts.mi = 0.3;
			Bolts.ks = 1.0;

			Welds.a_w = 0.005;
			Welds.a_s = 0.004;
		}

		/// <summary>
		/// Another tie data fits this one's geometry when both bars have the same sections.
		/// </summary>
		public override bool IfGeometryFit(Data Data)
		{
			return Data != null && Data.PrimaryBar.Section.name == PrimaryBar.Section.name
				&& Data.SecondaryBar.Section.name == SecondaryBar.Section.name;
		}

		/// <summary>
		/// Takes over the bars and every parameter of the other data.
		/// </summary>
		public override void ActualizeParameters(Data Data)
		{
			PrimaryBar.Copy(Data.PrimaryBar);
			SecondaryBar.Copy(Data.SecondaryBar);
			Geometry.Copy(Data.Geometry);
			Stiffeners.Copy(Data.Stiffeners);
			Plates.Copy(Data.Plates);
			Bolts.Copy(Data.Bolts);
			Welds.Copy(Data.Welds);
		}

		public override void ConvertContent2Context(IContentConverter ContentConverter)
		{
			if (ContentConverter == null)
				return;

			Stiffeners.materialName = ToContext(ContentConverter, "Stiffeners", Stiffeners.materialName);
			Plates.materialName = ToContext(ContentConverter, "Plates", Plates.materialName);
			PrimaryBar.Section.materialName = ToContext(ContentConverter, "PrimaryBar", PrimaryBar.Section.materialName);
			SecondaryBar.Section.materialName = ToContext(ContentConverter, "SecondaryBar", SecondaryBar.Section.materialName);
		}

		public override void ConvertContent2General(IContentConverter ContentConverter)
		{
			if (ContentConverter == null)
				return;

			ContentList["Stiffeners"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Stiffeners.materialName);
			ContentList["Plates"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Plates.materialName);
			ContentList["PrimaryBar"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, PrimaryBar.Section.materialName);
			ContentList["SecondaryBar"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, SecondaryBar.Section.materialName);
		}

		/// <summary>The host's name for the part's general material name; the current name when none is stored.</summary>
		private string ToContext(IContentConverter ContentConverter, string key, string current)
		{
			object general;
			if (!ContentList.TryGetValue(key, out general))
				return current;
			string dbName;
			return ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, general, out dbName);
		}
	}
}
