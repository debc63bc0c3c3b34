namespace REX.Common.Structural.Material
{
  using System;
  using Autodesk.Revit.DB;
  using REX.Common.Revit.Parameters;
  using REX.Common.Revit.Structural;

  /// <summary>
  /// Type of erial. Not used in the reinforcement design right now.
  /// </summary>
  enum REXTypeMaterial
  {
    /// <summary>
    /// CONCRETE is zero, so an unset value reads as concrete.
    /// </summary>
    CONCRETE,
    STEEL,
    WOOD,
    OTHER
  }
}
