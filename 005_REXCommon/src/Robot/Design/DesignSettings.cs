using System.IO;
using System.Xml;

namespace REX.Common.Robot.Design
{
	/// <summary>
	/// The design settings: naming templates of element families per language, read from
	/// DesignSettings.xml in the engine's data folder:
	/// &lt;families&gt;&lt;familly name="rebar"&gt;&lt;language name="default"&gt;
	/// &lt;unitsystem name="metric" description="%d %s"/&gt;&lt;unitsystem name="imperial" description="%d"/&gt;
	/// &lt;/language&gt;&lt;/familly&gt;&lt;/families&gt;
	/// </summary>
	public class DesignSettings
	{
		public const string FileName = "DesignSettings.xml";

		private readonly REXExtension m_Extension;

		public DesignSettings(REXExtension Extension)
		{
			m_Extension = Extension;
			Families = new DesignFamilies();
		}

		public DesignFamilies Families { get; private set; }

		/// <summary>The settings file: in the engine's data folder.</summary>
		public string FilePath
		{
			get
			{
				Autodesk.REX.Framework.REXEnvironment env = new Autodesk.REX.Framework.REXEnvironment(REXConst.ENG_DedicatedVersionName);
				return Path.Combine(env.GetModulePath(Autodesk.REX.Framework.REXEnvironment.PathType.ptEngineData, ""), FileName);
			}
		}

		/// <summary>Reads the families; false when the file is missing or not the settings.</summary>
		public bool LoadSettings()
		{
			Families = new DesignFamilies();
			string path = FilePath;
			if (!File.Exists(path))
				return false;
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(path);
			}
			catch (XmlException)
			{
				return false;
			}
			if (doc.DocumentElement == null || doc.DocumentElement.Name != XMLTags.FAMILIES)
				return false;
			foreach (XmlElement fam in doc.DocumentElement.GetElementsByTagName(XMLTags.FAMILLY))
			{
				DesignFamilly familly = new DesignFamilly { Name = fam.GetAttribute(XMLTags.ANAME) };
				foreach (XmlElement lang in fam.GetElementsByTagName(XMLTags.LANGUAGE))
				{
					DesignLanguage language = new DesignLanguage { Name = lang.GetAttribute(XMLTags.ANAME) };
					foreach (XmlElement unit in lang.GetElementsByTagName(XMLTags.UNITSYSTEM))
					{
						string text = unit.GetAttribute(XMLTags.ADESCRIPTION);
						if (unit.GetAttribute(XMLTags.ANAME) == XMLTags.IMPERIAL)
							language.Description.Imperial = text;
						else if (unit.GetAttribute(XMLTags.ANAME) == XMLTags.METRIC)
							language.Description.Metric = text;
					}
					familly.Languages.Add(language);
				}
				Families.Families.Add(familly);
			}
			return true;
		}
	}
}
