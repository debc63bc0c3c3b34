/*
 * Edit box validation results, where eOK is zero, and fractional rounding steps.
 */
namespace REX.Controls.Forms.CREXEditbox
{
  public enum EControlState
  {
    eOK = 0,
    eEMPTY = 1,
    eFORMAT = 2,
    eRANGE_MAX = 3,
    eRANGE_MIN = 4,
    eUNKNOWN = 5
  }

  public enum EFractialRound
  {
    ROUNDING_12 = -2,
    ROUNDING_6 = -1,
    /// <summary>
    /// ROUNDING_1 is zero; each positive value n stands for denominator 2^n, for example
    /// ROUNDING_1_8 = 3.
    /// </summary>
    ROUNDING_1 = 0,
    ROUNDING_1_2 = 1,
    ROUNDING_1_4 = 2,
    ROUNDING_1_8 = 3,
    ROUNDING_1_16 = 4,
    ROUNDING_1_32 = 5,
    ROUNDING_1_64 = 6,
    ROUNDING_1_128 = 7,
    ROUNDING_1_256 = 8
  }
}
