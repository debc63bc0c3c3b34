namespace REX.Common.Reinforcement
{
  /// <summary>
  /// One bar as the reinforcement managers give it: points (x, y, z one after another), hooks and
  /// the direction along which the bar is distributed.
  /// </summary>
  public struct RnfBar
  {
    public double[] dblPoints;
    public int intNumPts;
    public double dblDiam;
    public string strSteel;
    public double dblBend;
    public double dblHookBend;
    public int intHookStart;
    public int intHookEnd;
    public double dblHookStartLen;
    public double dblHookEndLen;
    public double[] dblHookDirStart;
    public double[] dblHookDirEnd;
    public double[] dblDistributionDir;
    public double[] dblNormal;
    public int intMaterialIdx;
    public double dblCover;
    public int intNumOutlnPts;
    public double[] dblOutline;
    public bool Visible;
  }
}
