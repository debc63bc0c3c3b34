namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A material of a material database: its name and kind.
	/// </summary>
	public class REXFamilyType_Material : REXFamilyType
	{
		public string TypeName = "";
		public EMaterial Material = EMaterial.NONE;

		public override string GetTypeName()
		{
			return TypeName;
		}
	}
}
