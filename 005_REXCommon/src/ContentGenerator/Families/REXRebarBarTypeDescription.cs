namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Names a bar type of a rebar database: the database (its name and directory), the steel grade
	/// and the bar size.
	/// </summary>
	public class REXRebarBarTypeDescription
	{
		public REXRebarBarTypeDescription(string dbName)
		{
			DBName = dbName ?? "";
			Directory = "";
			Steel = "";
			BarSize = "";
		}

		public string DBName;
		public string Directory;
		public string Steel;
		public string BarSize;
	}
}
