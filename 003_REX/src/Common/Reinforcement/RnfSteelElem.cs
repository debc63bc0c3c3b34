using Autodesk.Revit.DB;


namespace REX.Common.Reinforcement
{
  /// <summary>
  /// Structure of steerl element of the reinforcement (one steel element defines one rebar)
  /// </summary>
  struct RnfSteelElem
  {
    /// <summary>
    /// Copying this struct copies the fields, but the three object fields still point to the same
    /// rebar and hook objects.
    /// </summary>
    public string strSteel;
    public double dblDiam;
    public double dblBendDiam;
    public double dblHookBendDiam;
    public int intHookStart;
    public int intHookEnd;
    public double dblHookStartLen;
    public double dblHookEndLen;
    public object RebarObj; // body of the rebar
    public object HookObjStart; // start end
    public object HookObjEnd; // end end
  }
}
