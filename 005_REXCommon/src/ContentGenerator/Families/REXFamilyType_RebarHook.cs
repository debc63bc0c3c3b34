namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A hook type at one end of a bar: its bend angle in degrees (0: no hook).
	/// </summary>
	public class REXFamilyType_RebarHook : REXFamilyType
	{
		public int Angle;

		public override string GetTypeName()
		{
			return Angle.ToString();
		}
	}
}
