namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// The kind of member a family is used for.
	/// </summary>
	public enum EElementType
	{
		BEAM = 0,
		Beam = 0,
		Column = 1,
		/// <summary>A structural element of any kind (reinforcing bar types).</summary>
		STRUCTURAL_ELEMENT = 2,
		Slab = 3,
		RebarBarType = STRUCTURAL_ELEMENT,
		ETSteelType = STRUCTURAL_ELEMENT,
	}
}
