using System.Collections.Generic;

namespace REX.Common.Reinforcement
{
  /// <summary>A longitudinal bar divided into segments (lap/over-support division).</summary>
  class AREXRnfDividedBar
  {
    public List<RnfBar> Segments = new List<RnfBar>();

    public AREXRnfDividedBar()
    {
    }

    public int SegmentCount
    {
      get { return Segments.Count; }
    }
  }
}
