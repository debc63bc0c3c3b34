namespace REX.DSteelConnColumnB.Revit
{
	using System;
	using System.Collections.Generic;
	using Autodesk.Revit.DB;
	using System.Linq;
	using Autodesk.Revit.UI;
	using REX.Common;
	using Autodesk.REX.Framework;
	using ContentGenerator.Converters;

	/// <summary>
	/// Global data class for connection CB.
	/// </summary>
	internal class REXRevitData
	{
		/// <summary>
		/// Parallel lists: after InitializeMaterials both are sorted by material name, so the name
		/// at index i belongs to the material at index i, and GetMaterial depends on that
		/// alignment.
		/// </summary>
		private List<Material> m_MaterialList;
		private List<string> m_MaterialListNames;

		/// <summary>
		/// Concrete counterpart of the metal lists above, kept aligned in the same way.
		/// </summary>
		private List<Material> m_ConcreteList;
		private List<string> m_ConcreteListNames;

		private ExternalCommandData m_CommandData;
		private IREXRegionalSettings m_RegionalSettings;
		/// <summary>
		/// Reads family definitions out of catalogue files; shared by every loader and by the alias
		/// fallback in GetFamilySection.
		/// </summary>
		private REXFamilyConverter m_FamilyConverter;


		/// <summary>
		/// Keyed by the name returned from Parameters.GetName(); filled only by
		/// InitializeFamiliesSection, so both section dictionaries are empty until that runs.
		/// </summary>
		public Dictionary<string, REX.ContentGenerator.Families.REXFamilyType_DBSection> FamiliesLSection;
		public Dictionary<string, REX.ContentGenerator.Families.REXFamilyType_DBSection> FamiliesISection;
		/// <summary>
		/// Keyed by the bolt's Symbol; GetFamilyBolt looks up by exactly that string.
		/// </summary>
		public Dictionary<string, REX.ContentGenerator.Families.REXFamilyType_Bolt> Bolts;
		public Dictionary<string, REX.ContentGenerator.Families.REXFamilyType_BoltClass> BoltsClasses;

		// default names
		private string ProfilesPath = @"C:\Program Files\Common Files\Autodesk Shared\Structural\Common Data\Data\Prof\Rcatpro.xml";
		/// <summary>
		/// Shared by InitializeBolts and InitializeBoltsClasses; whichever resolves a database last
		/// overwrites it.
		/// </summary>
		private string BoltsPath = @"C:\Program Files\Common Files\Autodesk Shared\Structural\Common Data\Data\Conn\bolts_PN_stand.xml";

		/// <summary>
		/// Constructor.
		/// </summary>
		public REXRevitData(ExternalCommandData arg, IREXRegionalSettings regionalSettings)
		{
			// The constructor only allocates empty collections; no document or catalogue is read
			// until Initialize or one of the loaders is called.
			m_MaterialList = new List<Material>();
			m_MaterialListNames = new List<string>();
			m_ConcreteList = new List<Material>();
			m_ConcreteListNames = new List<string>();
			m_CommandData = arg;
			m_RegionalSettings = regionalSettings;
			m_FamilyConverter = new REXFamilyConverter();
			FamiliesLSection = new Dictionary<string, REX.ContentGenerator.Families.REXFamilyType_DBSection>();
			FamiliesISection = new Dictionary<string, REX.ContentGenerator.Families.REXFamilyType_DBSection>();
			Bolts = new Dictionary<string, REX.ContentGenerator.Families.REXFamilyType_Bolt>();
			BoltsClasses = new Dictionary<string, REX.ContentGenerator.Families.REXFamilyType_BoltClass>();
	}


		/// <summary>
		/// Gets an input for data.
		/// </summary>
		/// <value>The Command Data.</value>
		internal ExternalCommandData CommandData
		{
			get { return m_CommandData; }
			set { m_CommandData = value; }
		}

		/// <summary>
		/// Gets the list of names of all materials. Initialize materials must be called before.
		/// </summary>
		/// <value>All materials in the document.</value>
		internal List<string> Materials
		{
			get { return m_MaterialListNames; }
		}
		/// <summary>
		/// Gets the list of names of all concrete. Initialize materials must be called before.
		/// </summary>
		/// <value>All materials in the document.</value>
		internal List<string> Concretes
		{
			get { return m_ConcreteListNames; }
		}

		/// <summary>
		/// First() throws InvalidOperationException on an empty dictionary, so at least one L
		/// section must have been loaded; the result is the first key the dictionary enumerates.
		/// </summary>
		internal string DefaultFamilyLSectionName
		{
			get
			{
				return FamiliesLSection.First().Key;
			}
		}

		internal string DefaultFamilyISectionName
		{
			get
			{
				return FamiliesISection.First().Key;
			}
		}

		/// <summary>
		/// Shape codes 1 and 3 count as L sections; every other code returns false.
		/// </summary>
		internal bool IsLSection(int shapeType)
		{
			if (shapeType == 1 || shapeType == 3)
				return true;
			else return false;
		}

		internal bool IsISection(int shapeType)
		{
			switch (shapeType)
			{
				case (16):
				case (17):
				case (18):
				case (19):
				case (20):
				case (21):
				case (22):
				case (23):
				case (24):
				case (25):
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Unlike the int overload, this checks only families already loaded, so it returns false
		/// for every name before InitializeFamiliesSection runs.
		/// </summary>
		internal bool IsLSection(string familyName)
		{
			return FamiliesLSection.ContainsKey(familyName);
		}

		internal bool IsISection(string familyName)
		{
			return FamiliesISection.ContainsKey(familyName);
		}

		/// <summary>
		/// Read material and families of sections and bolts.
		/// </summary>
		public void Initialize()
		{
			// Bolts come before bolt classes, so if the class loader resolves no database it
			// reuses the BoltsPath set by InitializeBolts.
			InitializeMaterials();
			InitializeFamiliesSection();
			InitializeBolts();
			InitializeBoltsClasses();
		}

		/// <summary>
		/// Initializes the material.
		/// </summary>
		internal void InitializeMaterials()
		{
			// Clearing first keeps a repeated call from duplicating entries.
			m_MaterialList.Clear();
			m_MaterialListNames.Clear();
			m_ConcreteList.Clear();
			m_ConcreteListNames.Clear();

			IList<Element> ElementsList;
			ElementsList = Common.Revit.Geometry.REXGeometryRvt.FilterElements(m_CommandData.Application.ActiveUIDocument.Document, new System.Type[] { typeof(Autodesk.Revit.DB.Material) });
			foreach (Element element in ElementsList)
			{
				if (element == null) continue;
				Material material = element as Material;
				if (material == null) continue;
				// Materials whose structural class is neither Metal nor Concrete are not kept in
				// either list.
				StructuralAssetClass type = Common.Revit.Geometry.REXGeometryRvt.GetStructuralMaterialType(material);
				if (type == StructuralAssetClass.Metal)
				{
					m_MaterialList.Add(material);
					m_MaterialListNames.Add(element.Name);
				}
				else if (type == StructuralAssetClass.Concrete)
				{
					m_ConcreteList.Add(material);
					m_ConcreteListNames.Add(element.Name);
				}
			}

			// Both lists must be sorted in the same order so indices stay aligned; an unsorted
			// name list would also break the binary search in GetMaterial.
			m_MaterialList.Sort(CompareMaterialByName);
			m_MaterialListNames.Sort();

			m_ConcreteList.Sort(CompareMaterialByName);
			m_ConcreteListNames.Sort();
		}

		/// <summary>
		/// Initializes the families section.
		/// </summary>
		internal void InitializeFamiliesSection()
		{
			// A null name means use the database that the regional settings select for the current
			// region.
			InitializeFamiliesSection((string)null);
		}
		/// <summary>
		/// Initializes the families section.
		/// </summary>
		/// <param name="dbName">Name of the section database.</param>
		internal void InitializeFamiliesSection(string dbName)
		{
			FamiliesLSection.Clear();
			FamiliesISection.Clear();

			// store information for path profiles database
			Autodesk.REX.Framework.REXDatabase db = null;
			// Null or empty takes the region's selected database; any other value is looked up by
			// database name.
			if (String.IsNullOrEmpty(dbName))
			{
				db = m_RegionalSettings.Catalogues.GetOne(Autodesk.REX.Framework.REXCatalogues.KnownNames.SteelProfiles)
					.Databases.GetSelectedByRegionOne(m_RegionalSettings.Selected);
			}
			else
			{
				db = m_RegionalSettings.Catalogues.GetOne(Autodesk.REX.Framework.REXCatalogues.KnownNames.SteelProfiles)
					.Databases.GetByNameOne(dbName);
			}

			// With no database found, ProfilesPath keeps its earlier value: the default path or
			// the one resolved by a previous call.
			if (db != null)
			{
				ProfilesPath = db.FullPath;
			}

			// sections
			List<REX.ContentGenerator.Families.REXFamilyType> lFam = m_FamilyConverter.GetFamilies(ProfilesPath, ContentGenerator.Families.ECategoryType.STEEL_SECTION);
			foreach (REX.ContentGenerator.Families.REXFamilyType element in lFam)
			{
				REX.ContentGenerator.Families.REXFamilyType_DBSection section = element as REX.ContentGenerator.Families.REXFamilyType_DBSection;
				string nameFamily = section.Parameters.GetName();
				if (IsLSection(section.Parameters.Description.SHAPE_TYPE))
				{
					// A duplicate name replaces the earlier entry, so the last section read wins;
					// sections that match neither shape test are skipped.
					if (FamiliesLSection.ContainsKey(nameFamily))
					{
						FamiliesLSection[nameFamily] = section;
					}
					else
					{
						FamiliesLSection.Add(nameFamily, section);
					}
				}
				else if (IsISection(section.Parameters.Description.SHAPE_TYPE))
				{
					if (FamiliesISection.ContainsKey(nameFamily))
					{
						FamiliesISection[nameFamily] = section;
					}
					else
					{
						FamiliesISection.Add(nameFamily, section);
					}
				}
			}
		}

		internal void InitializeBolts()
		{
			InitializeBolts((string)null);
		}
		internal void InitializeBolts(string dbName)
		{
			Bolts.Clear();

			// store information for path bolts database
			Autodesk.REX.Framework.REXDatabase db = null;
			// Same selection rule as the section loader, but against the steel design component
			// catalogue.
			if (String.IsNullOrEmpty(dbName))
			{
				db = m_RegionalSettings.Catalogues.GetOne(Autodesk.REX.Framework.REXCatalogues.KnownNames.SteelDesignCompKit)
					.Databases.GetSelectedByRegionOne(m_RegionalSettings.Selected);
			}
			else
			{
				db = m_RegionalSettings.Catalogues.GetOne(Autodesk.REX.Framework.REXCatalogues.KnownNames.SteelDesignCompKit)
					.Databases.GetByNameOne(dbName);
			}

			if (db != null)
			{
				// This path is reused by InitializeBoltsClasses when that call resolves no
				// database.
				BoltsPath = db.FullPath;
			}

			// bolts
			List < REX.ContentGenerator.Families.REXFamilyType > lFam = m_FamilyConverter.GetFamilies(BoltsPath, ContentGenerator.Families.ECategoryType.STEEL_COMPONENT_BOLT);
			foreach (REX.ContentGenerator.Families.REXFamilyType element in lFam)
			{
				REX.ContentGenerator.Families.REXFamilyType_Bolt bolt = element as REX.ContentGenerator.Families.REXFamilyType_Bolt;
				string nameFamily = bolt.Parameters.Symbol;
				// Duplicate symbols overwrite, so the last bolt read for a symbol is kept.
				if (Bolts.ContainsKey(nameFamily))
				{
					Bolts[nameFamily] = bolt;
				}
				else
				{
					Bolts.Add(nameFamily, bolt);
				}
			}
		}

		internal void InitializeBoltsClasses()
		{
			InitializeBoltsClasses((string)null);
		}
		internal void InitializeBoltsClasses(string dbName)
		{
			// Resolves the same catalogue again on its own instead of relying on InitializeBolts
			// having run.
			BoltsClasses.Clear();

			// store information for path bolts database
			Autodesk.REX.Framework.REXDatabase db = null;
			if (String.IsNullOrEmpty(dbName))
			{
				db = m_RegionalSettings.Catalogues.GetOne(Autodesk.REX.Framework.REXCatalogues.KnownNames.SteelDesignCompKit)
					.Databases.GetSelectedByRegionOne(m_RegionalSettings.Selected);
			}
			else
			{
				db = m_RegionalSettings.Catalogues.GetOne(Autodesk.REX.Framework.REXCatalogues.KnownNames.SteelDesignCompKit)
					.Databases.GetByNameOne(dbName);
			}
			// If nothing resolves, BoltsPath keeps the value set by InitializeBolts or the
			// default.
			if (db != null)
			{
				BoltsPath = db.FullPath;
			}

			// classes
			List < REX.ContentGenerator.Families.REXFamilyType > lFam = m_FamilyConverter.GetFamilies(BoltsPath, ContentGenerator.Families.ECategoryType.STEEL_COMPONENT_BOLT_CLASS);
			foreach (REX.ContentGenerator.Families.REXFamilyType element in lFam)
			{
				REX.ContentGenerator.Families.REXFamilyType_BoltClass boltClass = element as REX.ContentGenerator.Families.REXFamilyType_BoltClass;
				string nameFamily = boltClass.Parameters.Symbol;
				if (BoltsClasses.ContainsKey(nameFamily))
				{
					BoltsClasses[nameFamily] = boltClass;
				}
				else
				{
					BoltsClasses.Add(nameFamily, boltClass);
				}
			}
		}

		/// <summary>
		/// Compares the name of the material.
		/// </summary>
		/// <param name="arg1">The material element 1.</param>
		/// <param name="arg2">The material element 2.</param>
		/// <returns>System.Int32.</returns>
		private static int CompareMaterialByName(Material arg1, Material arg2)
		{
			// string.CompareTo is the culture-sensitive comparison that List<string>.Sort also
			// uses by default, which keeps the material list in the same order as its name list.
			return arg1.Name.CompareTo(arg2.Name);
		}

		/// <summary>
		/// Returns the material. 
		/// </summary>
		/// <param name="argKey">The arg key.</param>
		/// <returns>Material.</returns>
		public Material GetMaterial(string argKey)
		{
			// The metal names are searched first, so a name present in both lists returns the
			// metal material. Example: names ["A","C"] and key "B" give BinarySearch = ~1 = -2, so
			// the search moves on to concrete.
			int index = m_MaterialListNames.BinarySearch(argKey);
			// The upper bound check keeps the index inside the material list as well as the name
			// list.
			if (index < 0 || index >= m_MaterialList.Count)
			{
				index = m_ConcreteListNames.BinarySearch(argKey);
				if (index < 0 || index >= m_ConcreteList.Count)
					return null;
				else
					return m_ConcreteList[index];
			}
			else return m_MaterialList[index];
		}

		/// <summary>
		/// Contains a name of element forbidden signs for Revit.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns><c>true</c> if the name contains a forbidden sign, <c>false</c> otherwise.</returns>
		public bool ContainsForbiddenSigns(string name)
		{
			// Each test is a plain substring match; a null name throws NullReferenceException on
			// the first Contains.
			if (name.Contains("["))
				return true;
			if (name.Contains("]"))
				return true;
			if (name.Contains("}"))
				return true;
			if (name.Contains("{"))
				return true;
			if (name.Contains("|"))
				return true;
			if (name.Contains("?"))
				return true;
			if (name.Contains("'"))
				return true;
			if (name.Contains(":"))
				return true;
			if (name.Contains("\\"))
				return true;
			if (name.Contains("~"))
				return true;
			if (name.Contains(">"))
				return true;
			if (name.Contains("<"))
				return true;
			if (name.Contains(";"))
				return true;
			return false;
		}
		/// <summary>
		/// Gets the forbidden signs as string.
		/// </summary>
		/// <returns>System.String.</returns>
		public string GetInvalidCharString()
		{
			// Verbatim string, so the backslash is a single character; it holds the same thirteen
			// characters that ContainsForbiddenSigns tests.
			return @"[]}{|?':\~><;";
		}

		public REX.ContentGenerator.Families.REXFamilyType_DBSection GetFamilySection(string name)
		{
			REX.ContentGenerator.Families.REXFamilyType_DBSection fam;
			if (FamiliesLSection.TryGetValue(name, out fam))
				return fam;

			if (FamiliesISection.TryGetValue(name, out fam))
				return fam;

			// The converter builds an empty beam family for the alias; null here means the name is
			// not a known alias.
			fam = m_FamilyConverter.GetEmptyFamilyOfAlias(ContentGenerator.Families.EElementType.BEAM, name, ContentGenerator.Families.ECategoryType.STEEL_SECTION) as REX.ContentGenerator.Families.REXFamilyType_DBSection;
			if (fam == null)
				return null;

			Autodesk.REX.Framework.REXDatabase db;
			string dbDirectory;
			List<REX.ContentGenerator.Families.REXDBDescription> ldbDescriptions;

			// When a loaded section compares equal to the alias family, the loaded section is
			// returned without reading any database.
			foreach (REX.ContentGenerator.Families.REXFamilyType_DBSection s in FamiliesISection.Values)
			{
				if (s.CompareTo(fam) == 0)
					return s;
			}

			foreach (REX.ContentGenerator.Families.REXFamilyType_DBSection s in FamiliesLSection.Values)
			{
				if (s.CompareTo(fam) == 0)
					return s;
			}


			// The database is chosen by the DBName stored in the alias family's description, not
			// by the region.
			db = m_RegionalSettings.Catalogues.GetOne(Autodesk.REX.Framework.REXCatalogues.KnownNames.SteelProfiles).Databases.GetByNameOne(fam.Parameters.Description.DBName);
			if (db == null)
				return null;
			// GetDBList is given the folder that holds the database file, not the file itself.
			dbDirectory = System.IO.Path.GetDirectoryName(db.FullPath);

			ldbDescriptions = m_FamilyConverter.GetDBList(fam, fam.Parameters.Description.DBName, dbDirectory, ContentGenerator.Families.ECategoryType.STEEL_SECTION);
			if (ldbDescriptions == null || ldbDescriptions.Count < 1)
				return null;
			// Only the first matching description is used, and the family read here is not added
			// to either dictionary, so a later call for the same name repeats the lookup.
			fam = m_FamilyConverter.GetFamily(ldbDescriptions[0], ContentGenerator.Families.EElementType.BEAM, ContentGenerator.Families.EMaterial.NONE, ContentGenerator.Families.ECategoryType.STEEL_SECTION) as REX.ContentGenerator.Families.REXFamilyType_DBSection;

			return fam;
		}

		public REX.ContentGenerator.Families.REXFamilyType_Bolt GetFamilyBolt(string diam)
		{
			REX.ContentGenerator.Families.REXFamilyType_Bolt bolt;
			// The match is exact on the string key. A miss returns null, which
			// AngleCE.TryGetBoltsCharacteristics turns into false with zeroed outputs.
			if (Bolts.TryGetValue(diam, out bolt))
				return bolt;

			return null;
		}

		public REX.ContentGenerator.Families.REXFamilyType_BoltClass GetFamilyBoltClass(string name)
		{
			REX.ContentGenerator.Families.REXFamilyType_BoltClass boltClass;
			// Exact key match on the class symbol; a miss gives null.
			if (BoltsClasses.TryGetValue(name, out boltClass))
				return boltClass;

			return null;
		}
	}

}
