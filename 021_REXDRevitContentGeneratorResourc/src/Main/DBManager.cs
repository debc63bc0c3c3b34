using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.ContentGenerator.Families;

namespace REX.DRevitContentGenerator.Main
{
	/// <summary>
	/// The content databases: one SingleDBManager per category and the parametric sections. As a
	/// subject it sends the trees a database's whole content (SendDatabase, or the database chosen in
	/// the database selection it observes); each tree shows its category's part.
	/// </summary>
	public class DBManager : Subject, Observer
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
		/// The category's databases, by region: the dialog's own database first (the one it shows
		/// first), then the framework's steel profile catalogues.
		/// </summary>
		public SingleDBManager GetDBManager(ECategoryType type)
		{
			SingleDBManager manager;
			if (!managers.TryGetValue(type, out manager))
			{
				List<REXDatabase> databases = new List<REXDatabase>(new REXRegionalSettings().Catalogues.GetOne(REXCatalogues.KnownNames.SteelProfiles).Databases);
				string path = ext.Manager.DialogSettings.DatabasePath;
				if (!string.IsNullOrEmpty(path) && !databases.Exists(d => d.FullPath == path))
					databases.Insert(0, new REXDatabase { Name = System.IO.Path.GetFileNameWithoutExtension(path), Region = "", FullPath = path });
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
		/// A database's content chosen in the database selection goes on to the trees.
		/// </summary>
		public void sendMessage(object message, Subject subject)
		{
			foreach (Observer o in observers)
				o.sendMessage(message, this);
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
