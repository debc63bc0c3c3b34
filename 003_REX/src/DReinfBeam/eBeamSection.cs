namespace REX.DReinfBeam
{
  /// <summary>
  /// The beam section shape
  /// </summary>
  public enum eBeamSection
  {
    /// <summary>
    /// Unknown section
    /// </summary>
    Null,
    /// <summary>
    /// Rectangular section
    /// </summary>
    Rectangular,
    /// <summary>
    /// T section
    /// </summary>
    Tshape,
    /// <summary>
    /// Left skewed L section
    /// </summary>
    LshapeLeft,
    /// <summary>
    /// Right skewed L section
    /// </summary>
    LshapeRight
  };
}
