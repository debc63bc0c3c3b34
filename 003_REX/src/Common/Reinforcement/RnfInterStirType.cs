namespace REX.Common.Reinforcement
{
  /// <summary>
  /// Types of intermidiate reinforced stirrup
  /// </summary>
  enum RnfInterStirType
  {
    /// <summary>
    /// Numbering starts at 1, so a zero default matches no member.
    /// </summary>
    STIRRUP = 1,
    PIN = 2,
    SHACKLE = 3,
    DOUBLE = 4,
    DIAMOND = 5
  }
}
