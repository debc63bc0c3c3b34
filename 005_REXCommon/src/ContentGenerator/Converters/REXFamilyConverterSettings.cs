namespace REX.ContentGenerator.Converters
{
	/// <summary>
	/// The settings of a family converter: how its databases are opened.
	/// </summary>
	public class REXFamilyConverterSettings
	{
		public EDBAccess DatabaseAccess = EDBAccess.READ;
		/// <summary>Whether bars made from families are corrected after they are made (the CAD host's converter).</summary>
		public bool RebarPostGenerateCorrection;
	}
}
