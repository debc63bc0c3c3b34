namespace REX.DReinfColumn
{
	/// <summary>
	/// Kind of the dowels at the column foot; the values are the indices of the full dowel-type list.
	/// </summary>
	public enum RnfDowelType
	{
		SIMPLE = 0,
		NO_DOWELS = 1,
		ADDITIONAL = 2,
		BENT = 3
	}
}
