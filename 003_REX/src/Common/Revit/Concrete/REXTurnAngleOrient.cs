namespace REX.Common.Revit.Concrete
{
  using Autodesk.Revit.DB;

  /// <summary>
  /// Possible hook orientational type.
  /// </summary>
  enum REXTurnAngleOrient
  {
    /// <summary>
    /// Left orientation of angle.
    /// </summary>
    Lefthand,
    /// <summary>
    /// Right orientation of angle.
    /// </summary>
    Righthand
  }
}
