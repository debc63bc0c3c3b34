namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A section type of a host family (a column or beam type).
	/// </summary>
	public class REXFamilyType_ParamSection : REXFamilyType
	{
		public string TypeName = "";
		public REXParamSectionParameters Parameters = new REXParamSectionParameters();

		public override string GetTypeName()
		{
			return TypeName;
		}
	}
}
