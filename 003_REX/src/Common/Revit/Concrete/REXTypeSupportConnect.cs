namespace REX.Common.Revit.Concrete
{
  using Autodesk.Revit.DB;

  /// <summary>
  /// Method, how to work with joining supports. Used for REX purpose only.
  /// This method do not corresponds with Revit SupportJointLayoutRule.
  /// </summary>
  enum REXTypeSupportConnect
  {
    /// <summary>
    /// Members after NULL are distinct powers of two up to 32, so choices combine with bitwise OR:
    /// DOWN_JOINT (1) | UP_SEPERATE (32) gives 33.
    /// </summary>
    NULL,
    /// <summary>
    /// Several supports joins together when the distance between the supports is less then a half of member thickness.
    /// </summary>
    DOWN_JOINT,
    /// <summary>
    /// There is no connection between any support. Independed on distance between supports.
    /// </summary>
    DOWN_SEPERATE,
    /// <summary>
    /// Several center supports joins together when the distance between the supports is less then a half of member thickness.
    /// </summary>
    CENTER_JOINT = 4,
    /// <summary>
    /// There is no connection between any center support. Independed on distance between supports.
    /// </summary>
    CENTER_SEPRATE = 8,
    /// <summary>
    /// Several supports joins together when the distance between the supports is less then a half of member thickness.
    /// </summary>
    UP_JOINT = 16,
    /// <summary>
    /// There is no connection between any support. Independed on distance between supports.
    /// </summary>
    UP_SEPERATE = 32
  }
}
