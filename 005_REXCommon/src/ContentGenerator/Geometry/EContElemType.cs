namespace REX.ContentGenerator.Geometry
{
	/// <summary>
	/// Kind of a contour element.
	/// </summary>
	public enum EContElemType
	{
		LINE = 0,
		ARC = 1,
	}
}
