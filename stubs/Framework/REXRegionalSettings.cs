// Stand-in for the extension framework's regional settings and catalogues
// (Autodesk.REX.Framework.IREXRegionalSettings, REXCatalogues, REXDatabase): named databases (section
// profiles, design kits) per region. The databases are the catalogue files installed beside the
// framework (Catalogues/<KnownName>.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.REX.Framework
{
	public interface IREXRegionalSettings
	{
		/// <summary>The selected region ("Europe", "United States" …).</summary>
		string Selected { get; set; }
		REXCatalogues Catalogues { get; }
	}

	public class REXRegionalSettings : IREXRegionalSettings
	{
		public REXRegionalSettings()
		{
			Selected = new REXRegion { Name = "" };
			Catalogues = new REXCatalogues();
			// Beside the framework's assembly where it was installed (its code base), also when the
			// running copy was shadow-copied elsewhere.
			string folder = Path.Combine(Path.GetDirectoryName(new Uri(typeof(REXRegionalSettings).Assembly.CodeBase).LocalPath), "Catalogues");
			foreach (REXCatalogues.KnownNames name in Enum.GetValues(typeof(REXCatalogues.KnownNames)))
			{
				string path = Path.Combine(folder, name + ".xml");
				if (File.Exists(path))
					Catalogues.GetOne(name).Databases.Add(new REXDatabase { Name = name.ToString(), Region = Selected.Name, FullPath = path });
			}
		}

		/// <summary>The selected region; through IREXRegionalSettings, its name.</summary>
		public REXRegion Selected { get; set; }
		string IREXRegionalSettings.Selected { get { return Selected.Name; } set { Selected = new REXRegion { Name = value }; } }
		public REXCatalogues Catalogues { get; private set; }
	}

	/// <summary>A region of the regional settings.</summary>
	public class REXRegion
	{
		public string Name { get; set; }
	}

	public class REXCatalogues
	{
		public enum KnownNames { SteelProfiles, SteelDesignCompKit, Materials, Bolts }

		private readonly Dictionary<KnownNames, REXCatalogue> catalogues = new Dictionary<KnownNames, REXCatalogue>();

		public REXCatalogue GetOne(KnownNames name)
		{
			REXCatalogue catalogue;
			if (!catalogues.TryGetValue(name, out catalogue))
				catalogues[name] = catalogue = new REXCatalogue();
			return catalogue;
		}
	}

	public class REXCatalogue
	{
		public REXCatalogue() { Databases = new REXDatabases(); }

		public REXDatabases Databases { get; private set; }
	}

	public class REXDatabases : List<REXDatabase>
	{
		/// <summary>The first database of the region, else the first one.</summary>
		public REXDatabase GetSelectedByRegionOne(string region)
		{
			return this.FirstOrDefault(d => d.Region == region) ?? this.FirstOrDefault();
		}

		public REXDatabase GetByNameOne(string name)
		{
			return this.FirstOrDefault(d => d.Name == name);
		}
	}

	public class REXDatabase
	{
		public string Name { get; set; }
		public string Region { get; set; }
		public string FullPath { get; set; }
	}
}
