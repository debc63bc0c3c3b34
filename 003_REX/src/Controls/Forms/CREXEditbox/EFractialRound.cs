namespace REX.Controls.Forms.CREXEditbox
{
  /// <summary>
  /// List of diferent rounging definition for diameters in Imperial units
  /// </summary>
  public enum EFractialRound
  {
    /// <summary>
    /// From 0 upward the step is 1/2^n: ROUNDING_1_8 is 3, as 2^3 = 8.
    /// </summary>
    ROUNDING_12 = -2,
    ROUNDING_6 = -1,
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
