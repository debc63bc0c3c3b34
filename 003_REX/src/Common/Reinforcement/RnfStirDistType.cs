using System;


namespace REX.Common.Reinforcement
{
	/// <summary>
	/// Type of distribution in distribution zone
	/// </summary>
	enum RnfStirDistType
	{
		/// <summary>
		/// Starts at 1, so an unset value of zero is none of these.
		/// </summary>
		SIMPLE = 1,
		BOTTOM_DENSE = 2, // LeftZone = BOTTOM,
		//							  SymZone = UP_TOP_EQ_EQ_MIDD,
		//							  RightZone = BOTTOM
		BOTH_DENSE = 3, // LeftZone = BOTTOM,
		//							  SymZone = MIDDLE,
		//							  RightZone = BOTTOM
		FREE = 4 // Free
	}
}
