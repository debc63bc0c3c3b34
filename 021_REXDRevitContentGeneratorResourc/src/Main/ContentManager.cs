using System.Collections.Generic;
using REX.ContentGenerator.Families;

namespace REX.DRevitContentGenerator.Main
{
	/// <summary>
	/// The content generator's state: its databases (DBManager), the dialog's settings and the
	/// families the last run collected.
	/// </summary>
	public class ContentManager
	{
		public ContentManager(Extension ext)
		{
			DialogSettings = new DialogSettings();
			DBManager = new DBManager(ext);
			SelectedFamilies = new List<ContentCompositeLevel>();
		}

		public DBManager DBManager { get; private set; }
		public DialogSettings DialogSettings { get; private set; }
		public List<ContentCompositeLevel> SelectedFamilies { get; set; }
	}
}
