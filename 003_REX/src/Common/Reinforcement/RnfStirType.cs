namespace REX.Common.Reinforcement
{
	/// <summary>
	/// Standard stirrup type
	/// </summary>
	enum RnfStirType
	{
		/// <summary>
		/// Starts at 1, so a zeroed struct field holds no valid stirrup type.
		/// </summary>
		CLOSED = 1,
		FOUR_LEG = 2,
		U_LETTER = 3,
		SEISMIC = 4
	}

}
