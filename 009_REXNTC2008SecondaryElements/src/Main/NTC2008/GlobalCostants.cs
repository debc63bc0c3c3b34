namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
	/// <summary>
	/// The bounds of the limits the user may give, in percent of the storey's shear.
	/// </summary>
	public static class GlobalCostants
	{
		public const double MIN_SHEAR_PERCENTAGE = 0.0;
		public const double MAX_SHEAR_PERCENTAGE = 100.0;
	}
}
