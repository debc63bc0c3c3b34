namespace REX.ContentGenerator.Converters
{
	/// <summary>
	/// The settings of a family converter: how its databases are opened.
	/// </summary>
	public class REXFamilyConverterSettings
	{
		public EDBAccess DatabaseAccess = EDBAccess.READ;
	}
}
