namespace REX.Common.Revit.Concrete
{
  /// <summary>
  /// Types of possible support for rebar calculation. Used for REX purpose only.
  /// This enum do not corresponds with Revit AddInSupportType.
  /// </summary>
  enum REXTypeSupport
  {
    /// <summary>
    /// No support.
    /// </summary>
    NULL,
    /// <summary>
    /// Support reprents the centre line of the rebar.
    /// </summary>
    CENTER,
    /// <summary>
    /// Support reprents a down part of the group of rebars
    /// </summary>
    DOWN,
    /// <summary>
    /// Support reprents a upper part of the group of rebars
    /// </summary>
    UP = 4,
    /// <summary>
    /// Support reprents the lower and the upper parts of the group of rebars.
    /// </summary>
    DOWN_UP = 8
  }
}
