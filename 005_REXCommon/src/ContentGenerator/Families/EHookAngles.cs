namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Bend angle of a rebar hook; AngleZero is no hook.
	/// </summary>
	public enum EHookAngles
	{
		AngleZero = 0,
		Angle90 = 90,
		Angle135 = 135,
		Angle180 = 180,
	}
}
