namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Side a rebar hook turns to.
	/// </summary>
	public enum EHookOrient
	{
		Left = 0,
		Right = 1,
	}
}
