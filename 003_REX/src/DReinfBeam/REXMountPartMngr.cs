using REX.Common.Revit.Concrete;

namespace REX.DReinfBeam
{
  /// <summary>Draws the mounting parts as bars of the host, through the rebar manager of the run.</summary>
  internal class REXMountPartMngr
  {
    private readonly REXRebarMngr m_Rebars;

    public REXMountPartMngr(REXRebarMngr rebars)
    {
      m_Rebars = rebars;
    }

    /// <summary>The part's bar, count times at its spacing; false when the host refuses it.</summary>
    public bool DrawMountingParts(MountingPart part)
    {
      int definition = m_Rebars.DefineBarCG(part.Points, part.Normal, part.Bar, null, null,
        REXTypeHookOrient.Orient0, REXTypeHookOrient.Orient0, part.Param, part.Normal, "");
      return m_Rebars.DrawZoneBarsCG(definition, 0.0, part.Spacing, part.Count);
    }
  }
}
