using REX.DReinfBeam;


namespace REX.DReinfBeam
{
  /// <summary>
  /// Additional rebar type
  /// </summary>
  enum eBarType
  {
    /// <summary>
    /// None is zero, so an unset bar type reads as no additional bar. Values follow declaration
    /// order from 0 to 9, so inserting a member changes the number of every later one wherever
    /// values are stored as integers.
    /// </summary>
    None,
    /// <summary>
    /// The bars on the bottom of the beam for continual page
    /// </summary>
    MainBarBottom,
    /// <summary>
    /// The bars on the top of the beam for continual page
    /// </summary>
    MainBarTop,
    /// <summary>
    /// The left additional bar on the bottom of the beam
    /// </summary>
    AddBarBottomLeftBeam,
    /// <summary>
    /// The right additional bar on the bottom of the beam
    /// </summary>
    AddBarBottomRightBeam,
    /// <summary>
    /// Additional bars in the middle span on the bottom of the beam
    /// </summary>
    AddBarBottomMiddleSpan,
    /// <summary>
    /// The additional bars over the supports on the bottom of the beam.
    /// </summary>
    AddBarBottomOverSupport,
    /// <summary>
    /// The left additional bar on the top of the beam
    /// </summary>
    AddBarTopLeftBeam,
    /// <summary>
    /// The right additional bar on the top of the beam
    /// </summary>
    AddBarTopRightBeam,
    /// <summary>
    /// The additional bars over the supports on the top of the beam.
    /// </summary>
    AddBarTopOverSupport
  };
}
