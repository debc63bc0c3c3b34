namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Shape family of a parametric section; Other for shapes not listed.
	/// </summary>
	public enum ESectionType
	{
		Other = 0,
		I = 1,
		U = 2,
		Custom = 3,
		stRectangle = 4,
		stCircle = 5,
	}
}
