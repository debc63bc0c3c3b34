namespace REX.DReinfColumn
{
	/// <summary>
	/// Kind of an additional stirrup or tie; the values equal REX.Common.Reinforcement.RnfInterStirType.
	/// </summary>
	public enum StirType
	{
		RNF_TYPE_STIRRUP = 1,
		RNF_TYPE_PIN = 2,
		RNF_TYPE_SHACKLE = 3,
		RNF_TYPE_STIRRUPS2U = 4,
		RNF_TYPE_DIAMOND = 5
	}
}
