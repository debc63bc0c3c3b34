namespace REX.Common.Reinforcement
{
	/// <summary>
	/// The manager of a column's reinforcement; the pages make one before they ask the factory for
	/// the section's reinforcement.
	/// </summary>
	public class AREXRnfColMngr
	{
	}
}
