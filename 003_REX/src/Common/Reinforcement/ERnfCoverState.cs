namespace REX.Common.Reinforcement
{
  /// <summary>
  /// Helpful enum to set up the cover zone state
  /// </summary>
  enum ERnfCoverState
  {
    /// <summary>
    /// Values run 0 to 3 in declared order; none are bit flags.
    /// </summary>
    NULL, // no direction
    PLUS, // a
    MINUS, // b
    MAX // a+b
  }
}
