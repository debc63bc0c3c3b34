namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// Where an element is cut to read a section. BOTTOM, TOP: plan cuts just above the element's
	/// bottom face and just below its top face; ABSOLUTE_LEFT, ABSOLUTE_RIGHT: vertical cuts
	/// through the element's centre, across its local X and across its local Y; O_X_DOWN,
	/// O_X_UP, O_Y_DOWN, O_Y_UP: the element's four side faces (-X, +X, -Y, +Y).
	/// </summary>
	public enum REXSectionTypeCut
	{
		NONE = 0,
		BOTTOM = 1,
		TOP = 2,
		ABSOLUTE_LEFT = 3,
		ABSOLUTE_RIGHT = 4,
		O_X_DOWN = 5,
		O_X_UP = 6,
		O_Y_DOWN = 7,
		O_Y_UP = 8,
		/// <summary>Cuts of a beam across its axis: at its start (its first section), in the middle of its span.</summary>
		Start = 9,
		First = Start,
		MiddleSpan = 10,
	}
}
