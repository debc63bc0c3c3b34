/*
 * Lists rounding steps, with fractional steps numbered from zero and the two whole-number steps
 * given negative values.
 */
namespace REX.Controls.Forms.CREXEditbox
{ 
    public enum EFractialRound
    { 
        /// <summary>
        /// Each value from zero to eight equals the power of two in its name's denominator; for
        /// example, ROUNDING_1_8 is 3.
        /// </summary>
        ROUNDING_1 = 0,
        ROUNDING_1_2 = 1,
        ROUNDING_1_4 = 2,
        ROUNDING_1_8 = 3,
        ROUNDING_1_16 = 4,
        ROUNDING_1_32 = 5,
        ROUNDING_1_64 = 6,
        ROUNDING_1_128 = 7,
        ROUNDING_1_256 = 8,
        ROUNDING_6 = -1,
        ROUNDING_12 = -2
    }
}
