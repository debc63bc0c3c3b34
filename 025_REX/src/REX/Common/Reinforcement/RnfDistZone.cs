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

    /// <summary>
    /// elemNum bars at spacing from startPos on (length, elemNum * spacing, is implied).
    /// </summary>
    public void SetZone(double startPos, double length, double spacing, int elemNum)
    {
      dblStartPos = startPos;
      dblSpacing = spacing;
      intElemNum = elemNum;
    }
  }
}
