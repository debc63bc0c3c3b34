namespace REX.DReinfBeam
{
  /// <summary>
  /// Structure definition of the the bar elements for beam reinforcement.
  /// </summary>
	struct RnfBeamSteelElemParam
	{
    /// <summary>
    /// The number of elements
    /// </summary>
		public int intElemNum;
    /// <summary>
    /// The array of the steel element (size of(intElemNum))
    /// </summary>
		public REX.Common.Reinforcement.RnfSteelElem[] Elem;
	}
}
