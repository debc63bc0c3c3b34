namespace REX.ContentGenerator.Geometry
{
	/// <summary>
	/// Coordinates a point is asked in: CARTESIAN x, y of the section, PLANE the contour's own plane
	/// coordinates. A section contour is drawn in its plane, so the two agree.
	/// </summary>
	public enum ECoords
	{
		CARTESIAN = 0,
		PLANE = 1,
	}
}
