using REX.Common.Reinforcement;

namespace REX.DReinfBeam
{
  /// <summary>
  /// Structure definition of the the bar elements for beam reinforcement.
  /// </summary>
	struct RnfBeamStirParam
	{
    /// <summary>
    /// The use of the stirrup type - closed one or the other special design.
    /// </summary>
		public RnfStirType eStirType;
    /// <summary>
    /// The index of the stirrup rebar cover.
    /// </summary>
		public int intStirIdx;
    /// <summary>
    /// The stirrup cover.
    /// </summary>
		public double dblStirCover;
    /// <summary>
    /// The stirrup lap (overlap, rarely overlength).
    /// </summary>
		public double dblStirLap;
    /// <summary>
    /// Distance from the left support from the stirrup begining or from the middle.
    /// </summary>
		public double[] dblLeftSuppDistance;
    /// <summary>
    /// Distance from the right support from the stirrup begining or from the middle
    /// </summary>
		public double[] dblRightSuppDistance;
    /// <summary>
    /// Length of distribution zones
    /// </summary>
		public double[][] dblStirDistZoneLen;
    /// <summary>
    /// The stirrup distribution or offset
    /// </summary>
		public double[][] dblStirDistSpacing;
    /// <summary>
    /// Distance from the left beam edge or distance from the middle of the beam.
    /// </summary>
		public double dblLeftSideDistance;
    /// <summary>
    /// Distance from the right beam edge or distance from the middle of the beam.
    /// </summary>
		public double dblRightSideDistance;
    /// <summary>
    /// The side stirrup offset.
    /// </summary>
		public double dblLeftSideSpacing;
    /// <summary>
    /// The side stirrup offset.
    /// </summary>
		public double dblRightSideSpacing;

    /// <summary>
    /// Describes, if the distance between the stirrup on the beam left end is constant from the end or from the middle.
    /// </summary>
		public bool[] blnFreeDistribution;

	}
}
