using System;
using System.IO;
using REX.ContentGenerator.Dialog;

namespace REX.DRevitContentGenerator.Main
{
	/// <summary>
	/// What the dialog is opened for and the content database it shows first (by default the
	/// module's own database, DRevitContentGenerator/Content.xml beside the module).
	/// </summary>
	public class DialogSettings
	{
		public DialogSettings()
		{
			DialogMode = EContentDialogMode.Create;
			DatabasePath = Path.Combine(Path.GetDirectoryName(new Uri(typeof(DialogSettings).Assembly.CodeBase).LocalPath), "DRevitContentGenerator", "Content.xml");
		}

		public EContentDialogMode DialogMode { get; set; }
		public string DatabasePath { get; set; }
	}
}
