namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A steel section type from a catalogue database.
	/// </summary>
	public class REXFamilyType_DBSection : REXFamilyType
	{
		public REXDBSectionParameters Parameters = new REXDBSectionParameters();

		public override string GetTypeName()
		{
			return Parameters.GetName();
		}
	}
}
