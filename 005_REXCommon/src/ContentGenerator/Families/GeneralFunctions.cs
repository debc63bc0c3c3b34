namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Names of the content tree's levels (database, category, family, type) and of the categories
	/// as a database names its children.
	/// </summary>
	public static class GeneralFunctions
	{
		public const string levDatabase = "Database";
		public const string levCategory = "Category";
		public const string levFamily = "Family";
		public const string levType = "Type";

		public static string GetCategoryName(ECategoryType type)
		{
			return type.ToString();
		}
	}
}
