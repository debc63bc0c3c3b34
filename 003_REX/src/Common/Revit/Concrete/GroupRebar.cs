namespace REX.Common.Revit.Concrete
{
  using Autodesk.Revit.DB;

  /// <summary>
  /// Inner structure for sorting element of rebar group into whole group. 
  /// Constistance of a few bars from centre of circle and angle
  /// </summary>
  struct GroupRebar
  {
    public double StartZone;
    public double Space;
    public int Count;
    /// <summary>
    /// Centre, radius and the start and end angles together place each bar of the group on an arc.
    /// </summary>
    public XYZ CenetrPt; // !Coordinates of rebar CENTRE of CIRCLE
    public double Radius; // !Radius of rebar in the group
    public double StartAng; // !Where the group starts
    public double EndAng; // !Where the groups ends
    public REXTurnAngleOrient OrientAng; // !Orientation of the rebar bar adding
  }
}
