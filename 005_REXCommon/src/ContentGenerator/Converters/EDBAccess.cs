namespace REX.ContentGenerator.Converters
{
	/// <summary>
	/// How the converter opens its databases.
	/// </summary>
	public enum EDBAccess
	{
		READ = 0,
		READ_WRITE = 1,
		/// <summary>Through the content generator (read).</summary>
		ContentGenerator = READ,
		/// <summary>The local databases only (read).</summary>
		Local = READ,
		/// <summary>Through the analysis host's bar database (read).</summary>
		RobotOM = READ,
	}
}
