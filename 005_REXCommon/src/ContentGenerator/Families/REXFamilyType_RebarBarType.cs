namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A bar type of a rebar database: its size (the type name) and steel grade.
	/// </summary>
	public class REXFamilyType_RebarBarType : REXFamilyType
	{
		public string BarSize = "";
		public string Steel = "";
		public REXRebarBarTypeParameters Parameters = new REXRebarBarTypeParameters();

		public override string GetTypeName()
		{
			return BarSize;
		}
	}
}
