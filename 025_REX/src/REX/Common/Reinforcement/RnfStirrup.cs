namespace REX.Common.Reinforcement
{
  /// <summary>
  /// One stirrup: the bar axis points (a closed stirrup repeats its first point at the end); intID is
  /// the id a page finds the stirrup's row by.
  /// </summary>
  public struct RnfStirrup
  {
    public int intID;
    public double[] dblPoints;
    public int intNumPts;
    public bool blnIsClosed;
    public double dblDiam;
    public string strSteel;
    public double dblCover;
    public double dblBend;
    public double dblHookBend;
    public int intHookStart;
    public int intHookEnd;
    public double dblHookStartLen;
    public double dblHookEndLen;
    public double[] dblDistributionDir;
    public double[] dblNormal;
    public int intMaterialIdx;
    public double[] dblHookDirStart;
    public double[] dblHookDirEnd;
    public int intNumOutlnPts;
    public double[] dblOutline;

    /// <summary>Places the stirrup: its points and outline, and turns its directions.</summary>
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
