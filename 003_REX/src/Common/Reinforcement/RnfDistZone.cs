namespace REX.Common.Reinforcement
{
  /// <summary>A distribution zone: intElemNum elements from dblStartPos, dblSpacing apart.</summary>
  struct RnfDistZone
  {
    public double dblStartPos;
    public double dblSpacing;
    public int intElemNum;
  }
}
