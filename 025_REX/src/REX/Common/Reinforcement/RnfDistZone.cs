namespace REX.Common.Reinforcement
{
  /// <summary>
  /// One distribution zone: intElemNum bars at dblSpacing from dblStartPos on.
  /// </summary>
  struct RnfDistZone
  {
    public double dblStartPos;
    public double dblSpacing;
    public int intElemNum;
  }
}
