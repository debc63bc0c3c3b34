using Autodesk.Revit.DB.Structure;


namespace REX.Common.Revit.Concrete
{
  /// <summary>
  /// Types of possible rebar shape.
  /// </summary>
  enum REXTypeRebar
  {
    /// <summary>
    /// Line rebar - not oriented into some shape.
    /// </summary>
    isLine,
    /// <summary>
    /// Circle rebar.
    /// </summary>
    isCirc,
    /// <summary>
    /// Spiral rebar.
    /// </summary>
    isSpiral
  }
}
