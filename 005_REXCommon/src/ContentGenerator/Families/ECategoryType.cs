namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Kind of family: catalogue steel sections, bolts and bolt classes, host column families, and the
	/// content generator's categories (catalogue and parametric sections, rebar shapes and bar types,
	/// materials). Spellings of one kind share its value.
	/// </summary>
	public enum ECategoryType
	{
		STEEL_SECTION = 0,
		DatabaseSection = 0,
		STEEL_COMPONENT_BOLT = 1,
		Bolts = STEEL_COMPONENT_BOLT,
		STEEL_COMPONENT_BOLT_CLASS = 2,
		Anchors = STEEL_COMPONENT_BOLT_CLASS,
		Columns = 3,
		ParametricSection = 4,
		StructuralSection = 5,
		RebarShape = 6,
		ctRebarShape = 6,
		Rebar = 7,
		REBAR = Rebar,
		Material = 8,
		Fitting = 9,
		Accessory = 10,
	}
}
