namespace REX.Common.Revit.Concrete
{
  using Autodesk.Revit.DB;
  using Autodesk.Revit.DB.Structure;

  /// <summary>
  /// Place where rebar should be oriented to much a support.
  /// </summary>
  enum REXPlaceSupport
  {
    /// <summary>
    /// Values are 0, 1, 2 and 4, the same numbers REXTypeSupport uses for these names.
    /// </summary>
    NULL,
    /// <summary>
    /// Places the end of rebars at the support centerline placed.
    /// </summary>
    CENTER,
    /// <summary>
    /// Places the end of rebars ath the bottom of support.
    /// </summary>
    DOWN,
    /// <summary>
    /// Places the end of rebars ath the top of support.
    /// </summary>
    UP = 4
  }
}
