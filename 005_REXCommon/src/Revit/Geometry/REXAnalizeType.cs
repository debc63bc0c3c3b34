namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// What REXAnalyseElement reads of a host element: rat_ELEMENT the member with its section and
	/// axes.
	/// </summary>
	public enum REXAnalizeType
	{
		rat_ELEMENT = 0,
	}
}
