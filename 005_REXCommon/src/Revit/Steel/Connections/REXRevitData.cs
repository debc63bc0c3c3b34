using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using REX.API.Steel;
using REX.Common.Revit.Geometry;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// What a steel connection takes from the CAD host's document and catalogues: the steel
	/// materials, the families in the document, and the catalogue families (bolts, bolt classes …)
	/// of the databases loaded, kept per content type (the database map). A module's subclass keeps
	/// the families it uses and puts them into its data.
	/// </summary>
	public class REXRevitData : REXExtensionObject
	{
		protected List<string> materialSteelNames = new List<string>();
		private readonly Dictionary<EContentType, List<string>> m_DbMap = new Dictionary<EContentType, List<string>>();
		private readonly REXFamilyConverter m_Converter = new REXFamilyConverter();

		public REXRevitData(REXExtension Ext)
			: base(Ext)
		{
			Families = new Dictionary<string, Family>();
		}

		/// <summary>
		/// The names of the document's metal materials, sorted.
		/// </summary>
		public List<string> MaterialSteelNames
		{
			get { return materialSteelNames; }
		}

		/// <summary>
		/// The document's families by name.
		/// </summary>
		public Dictionary<string, Family> Families { get; private set; }

		private Document ActiveDocument
		{
			get
			{
				ExternalCommandData data = ThisExtension.Revit.CommandData();
				return data != null && data.Application.ActiveUIDocument != null ? data.Application.ActiveUIDocument.Document : null;
			}
		}

		/// <summary>
		/// Reads the document's steel materials and families, and the catalogues of the selected
		/// region; then puts them into the data.
		/// </summary>
		public void Initialize()
		{
			materialSteelNames.Clear();
			Families.Clear();
			Document document = ActiveDocument;
			if (document != null)
			{
				foreach (Element element in REXGeometryRvt.FilterElements(document, new System.Type[] { typeof(Material), typeof(Family) }))
				{
					Material material = element as Material;
					if (material != null && REXGeometryRvt.GetStructuralMaterialType(material) == StructuralAssetClass.Metal)
						materialSteelNames.Add(material.Name);
					Family family = element as Family;
					if (family != null)
						Families[family.Name] = family;
				}
			}
			materialSteelNames.Sort();
			OnRegionalSettingsChanged();
			SetDatabasesToData(true);
		}

		/// <summary>
		/// Puts the materials into the data.
		/// </summary>
		public void SetDatabasesToData()
		{
			SetDatabasesToData(false);
		}

		/// <summary>
		/// Puts the materials (and with the regional settings the catalogues) into the data; the base
		/// has none of its own.
		/// </summary>
		public virtual void SetDatabasesToData(bool RegionalSettings)
		{
		}

		/// <summary>
		/// Reloads the catalogues of the selected region; the base has none of its own.
		/// </summary>
		public virtual bool OnRegionalSettingsChanged()
		{
			return true;
		}

		public virtual void LoadDB(EContentType Type, string DbName)
		{
		}

		public virtual void ClearDB(EContentType Type)
		{
		}

		/// <summary>
		/// The families of the category in the selected region's database.
		/// </summary>
		public List<REXFamilyType> GetFamilyList(ECategoryType Category)
		{
			return GetFamilyList(Category, null);
		}

		/// <summary>
		/// The families of the category in the named database (the selected region's when none is
		/// named); none when there is no such database.
		/// </summary>
		public List<REXFamilyType> GetFamilyList(ECategoryType Category, string DbName)
		{
			REXDatabase database = FindDatabase(DbName);
			return database != null ? m_Converter.GetFamilies(database.FullPath, Category) : new List<REXFamilyType>();
		}

		/// <summary>
		/// Notes the selected region's database as loaded for the content type.
		/// </summary>
		public void AddDb2Map(EContentType Type)
		{
			REXDatabase database = FindDatabase(null);
			if (database != null)
				AddDb2Map(Type, database.Name);
		}

		public void AddDb2Map(EContentType Type, string DbName)
		{
			List<string> names;
			if (!m_DbMap.TryGetValue(Type, out names))
				m_DbMap[Type] = names = new List<string>();
			if (!names.Contains(DbName))
				names.Add(DbName);
		}

		public bool IfDbMapContains(EContentType Type, string DbName)
		{
			List<string> names;
			return m_DbMap.TryGetValue(Type, out names) && names.Contains(DbName);
		}

		public void ClearDbMap(EContentType Type)
		{
			m_DbMap.Remove(Type);
		}

		private REXDatabase FindDatabase(string DbName)
		{
			IREXRegionalSettings settings = ThisExtension.Preferences.PreferencesBase2.RegionalSettings;
			REXDatabases databases = settings.Catalogues.GetOne(REXCatalogues.KnownNames.SteelDesignCompKit).Databases;
			return string.IsNullOrEmpty(DbName) ? databases.GetSelectedByRegionOne(settings.Selected) : databases.GetByNameOne(DbName);
		}
	}
}
