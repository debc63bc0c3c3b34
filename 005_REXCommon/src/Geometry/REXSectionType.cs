namespace REX.Common.Geometry
{
	/// <summary>
	/// Shape of a member's cross-section as read from the host.
	/// </summary>
	public enum REXSectionType
	{
		scNOSHAPE = 0,
		scI = 1,
		scU = 2,
		scL = 3,
		scTUB_box = 4,
		scTUB_round = 5,
		scROUND = 6,
		scRECT = 7,
		scCUSTOM = 8,
	}
}
