using System;
using System.IO;
using REX.ContentGenerator.Dialog;

namespace REX.DRevitContentGenerator.Main
{
	/// <summary>
	/// What the dialog is opened for and the content database it shows first (by default the
	/// framework's steel profile catalogue).
	/// </summary>
	public class DialogSettings
	{
		public DialogSettings()
		{
			DialogMode = EContentDialogMode.Create;
			DatabasePath = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Autodesk.REX.Framework.REXRegionalSettings).Assembly.CodeBase).LocalPath), "Catalogues", "SteelProfiles.xml");
		}

		public EContentDialogMode DialogMode { get; set; }
		public string DatabasePath { get; set; }
	}
}
