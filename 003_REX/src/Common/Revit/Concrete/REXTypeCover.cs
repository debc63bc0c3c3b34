using System;


namespace REX.Common.Revit.Concrete
{
  /// <summary>
  /// Type of the bar cover region.
  /// </summary>
  enum REXTypeCover
  {
    /// <summary>
    /// Each member after NULL is its own bit, so a set of covers is a sum: COVER_BOTTOM plus
    /// COVER_TOP gives 12, and 0 means none.
    /// </summary>
    NULL,
    /// <summary>
    /// Cover. Cover coeficient equals to 1.
    /// </summary>
    COVER = 1,
    /// <summary>
    /// Cover other. Cover coeficient equals to 2.
    /// </summary>
    COVER_OTHER = 2,
    /// <summary>
    /// Cover bottom. Cover coeficient equals to 4.
    /// </summary>
    COVER_BOTTOM = 4, // down
    /// <summary>
    /// Cover top. Cover coeficient equals to 8.
    /// </summary>
    COVER_TOP = 8, // up
    /// <summary>
    /// Cover exterior. Cover coeficient equals to 16.
    /// </summary>
    COVER_EXTERIOR = 16,
    /// <summary>
    /// Cover interior. Cover coeficient equals to 32.
    /// Possibility to be added to REX calculation
    /// </summary>
    COVER_INTERIOR = 32
  }
}
