using System.Collections.Generic;
using REX.Common.Structural.Concrete;

namespace REX.DReinfBeam
{
  /// <summary>
  /// A mounting (assembly) part of the beam's cage: a catalogue bar along points (metres, x y z in turn, the
  /// beam's system), repeated count times at the spacing along the normal.
  /// </summary>
  internal class MountingPart
  {
    public REXBar Bar;
    public REXBarParam Param;
    public double[] Points;
    public double[] Normal;
    public int Count = 1;
    public double Spacing;
  }

  internal partial class Data
  {
    /// <summary>The mounting parts the run draws with the reinforcement.</summary>
    public class MountParts
    {
      public readonly List<MountingPart> MountingPartList = new List<MountingPart>();
    }
  }
}
