using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Autodesk.REX.Framework;
using REX.API.Steel;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnSplice
{
	/// <summary>
	/// The splice's data: the two bars' sections, the general settings, the five cover plates
	/// (Plates, indexed by PlateParams.PlateType), the six bolt sets (Bolts, indexed by
	/// BoltsParams.BoltsSetType), the welds, the joint code and the dialog's place. The catalogue
	/// lists (materials, each bolt set's diameter and class names) come from the host and are
	/// not saved.
	/// </summary>
	public partial class Data : REXConnectionData<Data>
	{
		public JointCodeNumber code;
		public string CodeName = "";
		public Point Location;

		public string[] availableMaterials = new string[0];

		public BarParams PrimaryBar;
		public BarParams SecondaryBar;

		public GeneralParams General;
		public PlateParams[] Plates;
		public BoltsParams[] Bolts;
		public WeldsParams Welds;

		/// <summary>
		/// The general (host-independent) names of the content names, by the part they belong to;
		/// filled by ConvertContent2General.
		/// </summary>
		public Dictionary<string, object> ContentList = new Dictionary<string, object>();

		public Data(REXExtension Ext)
			: base(Ext)
		{
			VersionCurrent = 1;

			PrimaryBar = new BarParams();
			SecondaryBar = new BarParams();
			General = new GeneralParams();
			Plates = new PlateParams[(int)DataClass.PlatesType.Count];
			for (int i = 0; i < Plates.Length; i++)
				Plates[i] = new PlateParams((PlateParams.PlateType)i);
			Bolts = new BoltsParams[6];
			for (int i = 0; i < Bolts.Length; i++)
				Bolts[i] = new BoltsParams((BoltsParams.BoltsSetType)i);
			Welds = new WeldsParams();
		}

		/// <summary>
		/// A copy that shares no parameter objects with the source: the parameters go through Save
		/// and Load, the catalogue lists and the code are copied.
		/// </summary>
		public Data(Data d)
			: this(d.ThisExtension)
		{
			BinaryWriter writer = REXSerialization.CreateBinaryWriter();
			d.Save(ref writer, DataMode.Save);
			string[] text = new string[1];
			REXSerialization.SaveToString(ref text, writer);
			BinaryReader reader = REXSerialization.CreateBinaryReader(ref text);
			Load(ref reader, DataMode.Load);

			code = d.code;
			CodeName = d.CodeName;
			Location = d.Location;
			SourceContext = d.SourceContext;
			availableMaterials = (string[])d.availableMaterials.Clone();
			for (int i = 0; i < Bolts.Length; i++)
				Bolts[i].CopyLists(d.Bolts[i]);
			ContentList = new Dictionary<string, object>(d.ContentList);
		}

		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			General.subType = GeneralParams.SubType.beam2beam;
			General.symmetrical = true;
			foreach (BoltsParams bolts in Bolts)
			{
				bolts.category = 'A';
				bolts.rows = 2;
				bolts.cols = 2;
			}
		}

		protected override bool OnSave(ref BinaryWriter Data)
		{
			PrimaryBar.Save(Data);
			SecondaryBar.Save(Data);
			General.Save(Data);
			foreach (PlateParams plate in Plates)
				plate.Save(Data);
			foreach (BoltsParams bolts in Bolts)
				bolts.Save(Data);
			Welds.Save(Data);
			return true;
		}

		protected override bool OnLoad(ref BinaryReader Data)
		{
			PrimaryBar.Load(Data);
			SecondaryBar.Load(Data);
			General.Load(Data);
			foreach (PlateParams plate in Plates)
				plate.Load(Data);
			foreach (BoltsParams bolts in Bolts)
				bolts.Load(Data);
			Welds.Load(Data);
			return true;
		}

		/// <summary>
		/// The same splice geometry: the same kind of splice on bars of the same sections.
		/// </summary>
		public override bool IfGeometryFit(Data Data)
		{
			return Data != null && Data.General.subType == General.subType
				&& Data.PrimaryBar.Section.name == PrimaryBar.Section.name
				&& Data.SecondaryBar.Section.name == SecondaryBar.Section.name;
		}

		/// <summary>
		/// Takes over the other data's splice parameters (settings, plates, bolts, welds and the
		/// bars' materials); the bars' sections, the catalogues and the code stay.
		/// </summary>
		public override void ActualizeParameters(Data Data)
		{
			Data copy = new Data(Data);
			bool isFromStructure = General.isFromStructure;
			GeneralParams.SubType subType = General.subType;
			General = copy.General;
			General.isFromStructure = isFromStructure;
			General.subType = subType;
			for (int i = 0; i < Plates.Length; i++)
				Plates[i] = copy.Plates[i];
			for (int i = 0; i < Bolts.Length; i++)
			{
				copy.Bolts[i].CopyLists(Bolts[i]);
				Bolts[i] = copy.Bolts[i];
			}
			Welds = copy.Welds;
			PrimaryBar.Section.materialName = copy.PrimaryBar.Section.materialName;
			SecondaryBar.Section.materialName = copy.SecondaryBar.Section.materialName;
			ContentList = copy.ContentList;
		}

		public override void ConvertContent2Context(IContentConverter ContentConverter)
		{
			if (ContentConverter == null)
				return;

			string db;
			PrimaryBar.Section.materialName = ToContext(ContentConverter, EContentType.Material, "primary material", PrimaryBar.Section.materialName, out db);
			SecondaryBar.Section.materialName = ToContext(ContentConverter, EContentType.Material, "secondary material", SecondaryBar.Section.materialName, out db);
			for (int i = 0; i < Plates.Length; i++)
				Plates[i].materialName = ToContext(ContentConverter, EContentType.Material, "plate material " + i, Plates[i].materialName, out db);
			for (int i = 0; i < Bolts.Length; i++)
			{
				Bolts[i].diam_selected = ToContext(ContentConverter, EContentType.SteelBolt, "bolt diameter " + i, Bolts[i].diam_selected, out db);
				Bolts[i].cls_selected = ToContext(ContentConverter, EContentType.SteelBolt, "bolt class " + i, Bolts[i].cls_selected, out db);
				Bolts[i].diam_idx = System.Array.IndexOf(Bolts[i].diam, Bolts[i].diam_selected);
				Bolts[i].cls_idx = System.Array.IndexOf(Bolts[i].cls, Bolts[i].cls_selected);
			}
			SourceContext = GetContext(ThisExtension);
		}

		public override void ConvertContent2General(IContentConverter ContentConverter)
		{
			if (ContentConverter == null)
				return;

			ContentList["primary material"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, PrimaryBar.Section.materialName);
			ContentList["secondary material"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, SecondaryBar.Section.materialName);
			for (int i = 0; i < Plates.Length; i++)
				ContentList["plate material " + i] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Plates[i].materialName);
			for (int i = 0; i < Bolts.Length; i++)
			{
				ContentList["bolt diameter " + i] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.SteelBolt, Bolts[i].diam_selected);
				ContentList["bolt class " + i] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.SteelBolt, Bolts[i].cls_selected);
			}
		}

		/// <summary>
		/// The host's name of the general name kept under the key; the name as it is when none
		/// was kept.
		/// </summary>
		private string ToContext(IContentConverter ContentConverter, EContentType Type, string Key, string Name, out string DbName)
		{
			object general;
			DbName = "";
			if (!ContentList.TryGetValue(Key, out general) || general == null)
				return Name;
			return ContentConverter.ConvertGeneralToContext(SourceContext, Type, general, out DbName);
		}
	}
}
