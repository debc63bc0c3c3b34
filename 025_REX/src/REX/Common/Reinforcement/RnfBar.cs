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

    /// <summary>Places the bar: its points and outline, and turns its directions.</summary>
    public void Transform(REX.Common.Geometry.TransformDbl tr)
    {
      dblPoints = tr.OfPoints(dblPoints);
      dblOutline = tr.OfPoints(dblOutline);
      if (dblNormal != null) dblNormal = tr.OfVector(dblNormal);
      if (dblDistributionDir != null) dblDistributionDir = tr.OfVector(dblDistributionDir);
      if (dblHookDirStart != null) dblHookDirStart = tr.OfVector(dblHookDirStart);
      if (dblHookDirEnd != null) dblHookDirEnd = tr.OfVector(dblHookDirEnd);
    }
  }
}
