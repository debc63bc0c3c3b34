using System.Windows.Forms;

namespace REX.Controls.Forms
{
	namespace CREXEditbox
	{
		/// <summary>
		/// Enumeration defines degree of fractional shifting to the left
		/// </summary>
		public enum EFractialRound
		{
			/// <summary>
			/// Non-negative values n give a fractional step of 1/2^n, e.g. ROUNDING_1_8 = 3 gives
			/// 1/2^3 = 1/8 and ROUNDING_1_256 = 8 gives 1/256. Negative values select a decimal
			/// digit count instead of a fraction, so code using this enum must branch on the sign
			/// before treating the value as a power of two.
			/// </summary>
			ROUNDING_12 = -2,	// After decimal delimiter there are 12 digits
			ROUNDING_6 = -1,	// After decimal delimiter there are 6 digits
			ROUNDING_1 = 0,		// 1
			ROUNDING_1_2 = 1,	// 1/2
			ROUNDING_1_4 = 2,	// 1/4
			ROUNDING_1_8 = 3,	// 1/8
			ROUNDING_1_16 = 4,   // 1/16
			ROUNDING_1_32 = 5,   // 1/32
			ROUNDING_1_64 = 6,   // 1/64
			ROUNDING_1_128 = 7,  // 1/128
			ROUNDING_1_256 = 8   // 1/256
		}
	}
}
