namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A steel section type from a catalogue database.
	/// </summary>
	public class REXFamilyType_DBSection : REXFamilyType
	{
		public REXDBSectionParameters Parameters = new REXDBSectionParameters();
		/// <summary>The name the type gets in the host; empty keeps the catalogue's name.</summary>
		public string TypeName = "";

		public REXFamilyType_DBSection()
		{
		}

		/// <summary>
		/// A copy with its own parameters (the description is shared: the catalogue's entry).
		/// </summary>
		public REXFamilyType_DBSection(REXFamilyType_DBSection source)
		{
			FamilyName = source.FamilyName;
			ElementType = source.ElementType;
			TypeName = source.TypeName;
			Parameters = new REXDBSectionParameters { Description = source.Parameters.Description };
		}

		public override string GetTypeName()
		{
			return string.IsNullOrEmpty(TypeName) ? Parameters.GetName() : TypeName;
		}
	}
}
