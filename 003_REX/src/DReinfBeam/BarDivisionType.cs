namespace REX.DReinfBeam
{
  /// <summary>How long main bars are divided: into segments joined by lap splices, or over the supports (one bar per span).</summary>
  public enum BarDivisionType
  {
    kNone = 0,
    kLapSplice = 1,
    kLengthOverSupport = 2
  }
}
