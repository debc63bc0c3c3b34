namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A rebar shape type: its name, the shape database it comes from, and the variant (stirrup or
	/// standard bar, hook angle and side at each end).
	/// </summary>
	public class REXRebarShapeParameters
	{
		public string Name = "";
		public string DBName = "";
		public bool Stirrup;
		public EHookAngles HookStart = EHookAngles.AngleZero;
		public EHookAngles HookEnd = EHookAngles.AngleZero;
		public EHookOrient HookOrientStart = EHookOrient.Left;
		public EHookOrient HookOrientEnd = EHookOrient.Left;

		public REXRebarShapeParameters Clone()
		{
			return (REXRebarShapeParameters)MemberwiseClone();
		}
	}
}
