namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A rebar bar type of a bar database: its name and diameter (metres).
	/// </summary>
	public class REXFamilyType_Rebar : REXFamilyType
	{
		public string TypeName = "";
		public double Diameter;

		public override string GetTypeName()
		{
			return TypeName;
		}
	}
}
