namespace REX.DReinfColumn
{
	/// <summary>
	/// Column section shape; the values equal Data.SectionType.
	/// </summary>
	public enum Sect
	{
		RECTANGLE = 0,
		CIRCLE = 1,
		DOUBLE_T = 2,
		L_SECTION = 3
	}
}
