namespace REX.ContentGenerator.Converters
{
	/// <summary>
	/// How the converter opens its databases.
	/// </summary>
	public enum EDBAccess
	{
		READ = 0,
		READ_WRITE = 1,
		/// <summary>The local databases only (read).</summary>
		Local = READ,
		/// <summary>Through the analysis host's bar database (read).</summary>
		RobotOM = READ,
	}
}
