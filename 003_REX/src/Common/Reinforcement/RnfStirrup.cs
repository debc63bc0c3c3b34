namespace REX.Common.Reinforcement
{
  /// <summary>One stirrup as the reinforcement managers produce it: a closed or open polyline with hooks.</summary>
  struct RnfStirrup
  {
    public string strSteel;
    public int intMaterialIdx;     /* index into the steel elements (RnfSteelElem) */
    public double dblDiam;
    public double dblBend;
    public double dblHookBend;
    public double dblCover;
    public bool blnIsClosed;
    public int intHookStart;       /* hook angle in degrees, 0 = no hook */
    public int intHookEnd;
    public double dblHookStartLen;
    public double dblHookEndLen;
    public double[] dblHookDirStart;
    public double[] dblHookDirEnd;
    public int intNumPts;
    public double[] dblPoints;     /* x,y,z of each point */
    public int intNumOutlnPts;
    public double[] dblOutline;
    public double[] dblNormal;
    public double[] dblDistributionDir;
  }
}
