namespace REX.API.Interfaces
{
	/// <summary>
	/// What a module's GetAPI hands out: its automation and its reinforcement definition.
	/// </summary>
	public interface IExtensionAPI
	{
		IAutomation Automation { get; }
		IReinforcement Reinforcement { get; }
	}
}
