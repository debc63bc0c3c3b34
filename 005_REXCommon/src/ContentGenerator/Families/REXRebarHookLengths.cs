namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// The straight lengths after a hook of 90, 135 and 180 degrees (metres).
	/// </summary>
	public class REXRebarHookLengths
	{
		public double Angle90;
		public double Angle135;
		public double Angle180;
	}
}
