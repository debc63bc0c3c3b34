namespace REX.Common.Revit.Concrete;


/// <summary>
/// Errors during shaping data from native Revit API
/// </summary>
enum REXError
{
    /// <summary>
    /// OTHER is zero, the value an unset field of this type holds.
    /// </summary>
    OTHER,
    SPAN_NOT_EXIST,
    DIFFERENT_SECT,
    SHAPE_NOT_EXIST,
    BARS_NOT_EXIST,
    HOOKS_NOT_EXIST,
}
