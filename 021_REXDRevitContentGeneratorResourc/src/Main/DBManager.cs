using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.ContentGenerator.Families;

namespace REX.DRevitContentGenerator.Main
{
	/// <summary>
	/// The content databases: one SingleDBManager per category and the parametric sections. As a
	/// subject it sends the trees a database's whole content (SendDatabase); each tree shows its
	/// category's part.
	/// </summary>
	public class DBManager : Subject
	{
		private readonly Extension ext;
		private readonly List<Observer> observers = new List<Observer>();
		private readonly Dictionary<ECategoryType, SingleDBManager> managers = new Dictionary<ECategoryType, SingleDBManager>();
		private ParamSectionManager paramSectionManager;

		public DBManager(Extension ext)
		{
			this.ext = ext;
		}

		public void registerInterest(Observer obs)
		{
			if (obs == null || observers.Contains(obs))
				return;
			observers.Add(obs);
		}

		/// <summary>
		/// The category's databases, by region: the framework's steel profile catalogues and the
		/// dialog's own database.
		/// </summary>
		public SingleDBManager GetDBManager(ECategoryType type)
		{
			SingleDBManager manager;
			if (!managers.TryGetValue(type, out manager))
			{
				List<REXDatabase> databases = new List<REXDatabase>(new REXRegionalSettings().Catalogues.GetOne(REXCatalogues.KnownNames.SteelProfiles).Databases);
				string path = ext.Manager.DialogSettings.DatabasePath;
				if (!string.IsNullOrEmpty(path) && !databases.Exists(d => d.FullPath == path))
					databases.Add(new REXDatabase { Name = System.IO.Path.GetFileNameWithoutExtension(path), Region = "", FullPath = path });
				managers[type] = manager = new SingleDBManager(type, databases);
			}
			return manager;
		}

		public ParamSectionManager GetParamSectionManager()
		{
			if (paramSectionManager == null)
				paramSectionManager = new ParamSectionManager(ext);
			return paramSectionManager;
		}

		/// <summary>
		/// Reads the database file and sends its content to the observers.
		/// </summary>
		public void SendDatabase(string path)
		{
			ContentCompositeLevel content = SingleDBManager.ReadDatabase(path);
			foreach (Observer o in observers)
				o.sendMessage(content, this);
		}
	}
}
