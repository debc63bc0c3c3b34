using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using REX.Common.Geometry;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Converters
{
	/// <summary>
	/// Reads family types from catalogue databases. A database is an XML file whose root holds
	/// one element per type, lengths in metres (vpy/vy, vpz/vz: centroid to edges, half the size
	/// when left out):
	///   &lt;Section Name="HEA 200" Family="HEA" Shape="16" h="0.19" b="0.2" bf="0.2" tw="0.0065" tf="0.01" r="0.018"/&gt;
	///   &lt;Bolt Symbol="M20" Diameter="0.02" HeadDiag="0.0346" HeadHeight="0.0125"/&gt;
	///   &lt;BoltClass Symbol="8.8"/&gt;
	///   &lt;RebarShape Name="01" Family="Straight"/&gt; (DBName: the database's name)
	///   &lt;Rebar Name="12M" Family="CSA" Diameter="0.0113"/&gt;
	///   &lt;Material Name="S235" Family="Steel" Type="etSteel"/&gt;
	/// The database's name (DBName) is its file name without extension. A file that does not
	/// exist holds nothing.
	/// </summary>
	public class REXFamilyConverter
	{
		public REXFamilyConverter()
		{
			Settings = new REXFamilyConverterSettings();
		}

		/// <summary>How the databases are opened.</summary>
		public REXFamilyConverterSettings Settings { get; private set; }

		/// <summary>
		/// The bar type a rebar description names (its database, steel and size), with its sizes
		/// from the database's Rebar entry of that name (Diameter, BendBar, BendStirrup, BendHook,
		/// BendStirrupHook, Hook90/135/180, StirrupHook90/135/180; 0 where the entry has none);
		/// null for categories other than bars (REBAR) and bar shapes.
		/// </summary>
		public REXFamilyType GetFamily(REXRebarBarTypeDescription description, EElementType elementType, EMaterial material, ECategoryType category)
		{
			if ((category != ECategoryType.REBAR && category != ECategoryType.RebarShape) || description == null)
				return null;
			REXFamilyType_RebarBarType type = new REXFamilyType_RebarBarType { FamilyName = description.DBName, BarSize = description.BarSize, Steel = description.Steel };
			string path = Path.Combine(description.Directory ?? "", Path.HasExtension(description.DBName) ? description.DBName : description.DBName + ".xml");
			if (description.DBName != "" && File.Exists(path))
			{
				XElement e = XDocument.Load(path).Root.Elements("Rebar").FirstOrDefault(r => Text(r, "Name") == description.BarSize);
				if (e != null)
				{
					REXRebarBarTypeParameters p = type.Parameters;
					p.BarDiameter = Number(e, "Diameter");
					p.StandardBendDiamBar = Number(e, "BendBar");
					p.StirrupBendDiamBar = Number(e, "BendStirrup");
					p.StandardBendDiamHook = Number(e, "BendHook");
					p.StirrupBendDiamHook = Number(e, "BendStirrupHook");
					p.BarHook.Angle90 = Number(e, "Hook90");
					p.BarHook.Angle135 = Number(e, "Hook135");
					p.BarHook.Angle180 = Number(e, "Hook180");
					p.StirrupHook.Angle90 = Number(e, "StirrupHook90");
					p.StirrupHook.Angle135 = Number(e, "StirrupHook135");
					p.StirrupHook.Angle180 = Number(e, "StirrupHook180");
				}
			}
			return type;
		}

		/// <summary>
		/// The bar type a rebar description names, as GetFamily with the bar category.
		/// </summary>
		public REXFamilyType GetFamily(REXRebarBarTypeDescription description, EElementType elementType)
		{
			return GetFamily(description, elementType, EMaterial.REINFORCING_STEEL, ECategoryType.REBAR);
		}

		/// <summary>The bar type of a rebar description.</summary>
		public REXFamilyType GetFamily(REXRebarBarTypeDescription description, EElementType elementType, EMaterial material)
		{
			return GetFamily(description, elementType, material, ECategoryType.REBAR);
		}

		/// <summary>
		/// Ends the work with the databases (each read opens and closes its file).
		/// </summary>
		public void Close()
		{
		}

		/// <summary>
		/// All types of the category in the database file.
		/// </summary>
		public List<REXFamilyType> GetFamilies(string path, ECategoryType category)
		{
			List<REXFamilyType> list = new List<REXFamilyType>();
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
				return list;
			XElement root = XDocument.Load(path).Root;
			string dbName = Path.GetFileNameWithoutExtension(path);
			switch (category)
			{
				case ECategoryType.STEEL_SECTION:
					foreach (XElement e in root.Elements("Section"))
						list.Add(ToSection(ToDescription(e, dbName)));
					break;
				case ECategoryType.STEEL_COMPONENT_BOLT:
					foreach (XElement e in root.Elements("Bolt"))
					{
						REXFamilyType_Bolt bolt = new REXFamilyType_Bolt { FamilyName = dbName };
						bolt.Parameters.Symbol = Text(e, "Symbol");
						bolt.Parameters.DBName = dbName;
						bolt.Parameters.Diameter = Number(e, "Diameter");
						bolt.Parameters.HeadDiag = Number(e, "HeadDiag");
						bolt.Parameters.HeadHeight = Number(e, "HeadHeight");
						list.Add(bolt);
					}
					break;
				case ECategoryType.STEEL_COMPONENT_BOLT_CLASS:
					foreach (XElement e in root.Elements("BoltClass"))
					{
						REXFamilyType_BoltClass boltClass = new REXFamilyType_BoltClass { FamilyName = dbName };
						boltClass.Parameters.Symbol = Text(e, "Symbol");
						list.Add(boltClass);
					}
					break;
				case ECategoryType.RebarShape:
					foreach (XElement e in root.Elements("RebarShape"))
					{
						REXFamilyType_RebarShape shape = new REXFamilyType_RebarShape { FamilyName = Family(e, dbName) };
						shape.Parameters.Name = Text(e, "Name");
						shape.Parameters.DBName = dbName;
						list.Add(shape);
					}
					break;
				case ECategoryType.Rebar:
					foreach (XElement e in root.Elements("Rebar"))
						list.Add(new REXFamilyType_Rebar { FamilyName = Family(e, dbName), TypeName = Text(e, "Name"), Diameter = Number(e, "Diameter") });
					break;
				case ECategoryType.Material:
					foreach (XElement e in root.Elements("Material"))
					{
						EMaterial material = EMaterial.NONE;
						Enum.TryParse(Text(e, "Type"), out material);
						list.Add(new REXFamilyType_Material { FamilyName = Family(e, dbName), TypeName = Text(e, "Name"), Material = material });
					}
					break;
			}
			return list;
		}

		private static string Family(XElement e, string dbName)
		{
			return e.Attribute("Family") != null ? Text(e, "Family") : dbName;
		}

		/// <summary>
		/// A section type known only by its name, with no database and no dimensions: the alias a
		/// stored connection names. Null for categories other than sections.
		/// </summary>
		public REXFamilyType GetEmptyFamilyOfAlias(EElementType elementType, string name, ECategoryType category)
		{
			if (category != ECategoryType.STEEL_SECTION || string.IsNullOrEmpty(name))
				return null;
			REXFamilyType_DBSection section = new REXFamilyType_DBSection();
			section.Parameters.Description.Name = name;
			return section;
		}

		/// <summary>
		/// The descriptions of the database dbName in the directory whose name is the family's
		/// type name.
		/// </summary>
		public List<REXDBDescription> GetDBList(REXFamilyType family, string dbName, string directory, ECategoryType category)
		{
			List<REXDBDescription> list = new List<REXDBDescription>();
			if (category != ECategoryType.STEEL_SECTION || family == null || string.IsNullOrEmpty(dbName) || string.IsNullOrEmpty(directory))
				return list;
			string path = Path.Combine(directory, Path.HasExtension(dbName) ? dbName : dbName + ".xml");
			if (!File.Exists(path))
				return list;
			string name = family.GetTypeName();
			foreach (XElement e in XDocument.Load(path).Root.Elements("Section"))
			{
				if (Text(e, "Name") == name)
					list.Add(ToDescription(e, Path.GetFileNameWithoutExtension(path)));
			}
			return list;
		}

		/// <summary>
		/// The section type a description gives.
		/// </summary>
		public REXFamilyType GetFamily(REXDBDescription description, EElementType elementType, EMaterial material, ECategoryType category)
		{
			if (category != ECategoryType.STEEL_SECTION || description == null)
				return null;
			return ToSection(description);
		}

		private static REXFamilyType_DBSection ToSection(REXDBDescription description)
		{
			REXFamilyType_DBSection section = new REXFamilyType_DBSection { FamilyName = description.FamilyName };
			section.Parameters.Description = description;
			return section;
		}

		private static REXDBDescription ToDescription(XElement e, string dbName)
		{
			REXDBDescription description = new REXDBDescription();
			description.Name = Text(e, "Name");
			description.NAME_REVIT = Text(e, "NameRevit");
			description.DBName = dbName;
			description.FamilyName = e.Attribute("Family") != null ? Text(e, "Family") : dbName;
			description.SHAPE_TYPE = (int)Number(e, "Shape");
			REXSectionDimens d = description.Dimensions;
			d.h = Number(e, "h");
			d.b = Number(e, "b");
			d.bf = e.Attribute("bf") != null ? Number(e, "bf") : d.b;
			d.bf2 = e.Attribute("bf2") != null ? Number(e, "bf2") : d.bf;
			d.tw = Number(e, "tw");
			d.tf = Number(e, "tf");
			d.tf2 = e.Attribute("tf2") != null ? Number(e, "tf2") : d.tf;
			d.r = Number(e, "r");
			d.r2 = Number(e, "r2");
			d.VPY = e.Attribute("vpy") != null ? Number(e, "vpy") : d.b / 2;
			d.VY = e.Attribute("vy") != null ? Number(e, "vy") : d.b - d.VPY;
			d.VPZ = e.Attribute("vpz") != null ? Number(e, "vpz") : d.h / 2;
			d.VZ = e.Attribute("vz") != null ? Number(e, "vz") : d.h - d.VPZ;
			return description;
		}

		private static string Text(XElement e, string name)
		{
			XAttribute attribute = e.Attribute(name);
			return attribute != null ? attribute.Value : "";
		}

		private static double Number(XElement e, string name)
		{
			XAttribute attribute = e.Attribute(name);
			return attribute != null ? double.Parse(attribute.Value, CultureInfo.InvariantCulture) : 0.0;
		}
	}
}
