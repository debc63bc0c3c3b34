namespace REX.Common.Revit.Concrete
{
  using Autodesk.Revit.DB;

  /// <summary>
  /// Types of possible object for REX program.
  /// </summary>
  enum REXObjectType
  {
    //Dummy definition
    NULL,
    //Other - not yet defined type of object.
    OTHER,
    //Beam object.
    BEAM,
    // Column object.
    COLUMN,
    // Concrete footing object.
    FOOTING,
    /// <summary>
    /// Values follow declaration order, so inserting a member shifts the number of every later one.
    /// </summary>
    CONT_FOOTING,
    // Wall object.
    WALL,
    // Pile object.
    PILE,
    // Pilecap object.
    PILE_CAP,
    // Opening object.
    OPENING,
    // Floot obbject.
    FLOOR,
    // Retaining wall object.
    RETAINING_WALL,
    // Parapet object.
    PARAPET
  }
}
