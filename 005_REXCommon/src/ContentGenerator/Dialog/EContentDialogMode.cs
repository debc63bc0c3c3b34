namespace REX.ContentGenerator.Dialog
{
	/// <summary>
	/// What the content dialog is opened for: create families from checked entries, select from a
	/// database, or pump/export whole databases (each entry once, as the database gives it).
	/// </summary>
	public enum EContentDialogMode
	{
		Create = 0,
		SelectFromDB = 1,
		AllREXPump = 2,
		IDBExport = 3,
	}
}
