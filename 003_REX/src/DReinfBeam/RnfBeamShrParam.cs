namespace REX.DReinfBeam
{
  /// <summary>
  /// Structure definition of the the shrink setting for the stirrups
  /// </summary>
	struct RnfBeamShrParam
	{
    /// <summary>
    /// Flag for the stirrups use the shrink
    /// </summary>
		public bool blnShrink;
    /// <summary>
    /// The index of the bar cover for the shrink stirrups
    /// </summary>
		public int intShrBarIdx;
    /// <summary>
    /// The index of the stir cover for the shrink stirrups
    /// </summary>
		public int intShrStirIdx;
    /// <summary>
    /// Flag for using the shrink explicitly for all stirrups
    /// </summary>
		public bool blnSameAsStirs;
    /// <summary>
    /// The offset between the stirrups
    /// </summary>
		public double dblShrDistSpacing;
	}
}
