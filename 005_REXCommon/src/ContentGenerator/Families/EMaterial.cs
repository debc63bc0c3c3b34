namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Material a family is asked for; NONE takes the one the catalogue gives.
	/// </summary>
	public enum EMaterial
	{
		NONE = 0,
		etSteel = 1,
		etConcrete = 2,
		etWood = 3,
		REINFORCING_STEEL = 4,
		Steel = etSteel,
		Metal = etSteel,
	}
}
