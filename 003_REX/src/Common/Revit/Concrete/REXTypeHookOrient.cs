using Autodesk.Revit.DB.Structure;


namespace REX.Common.Revit.Concrete
{
  /// <summary>
  /// Types of possible rebar hook orientated.
  /// </summary>
  enum REXTypeHookOrient
  {
    /// <summary>
    /// Each odd member is the member before it turned a further 180 degrees.
    /// </summary>
    Orient0, // normal
    Orient1, // normal additional 180
    Orient2, // hande type
    Orient3 // hande type additional 180
  }
}
