namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Kind of family: catalogue steel sections, bolts and bolt classes, or host column families.
	/// </summary>
	public enum ECategoryType
	{
		STEEL_SECTION = 0,
		STEEL_COMPONENT_BOLT = 1,
		Bolts = STEEL_COMPONENT_BOLT,
		STEEL_COMPONENT_BOLT_CLASS = 2,
		Anchors = STEEL_COMPONENT_BOLT_CLASS,
		Columns = 3,
	}
}
