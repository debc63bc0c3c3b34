namespace REX.API.Interfaces
{
	/// <summary>
	/// The module's API with drawing and transfer between the hosts.
	/// </summary>
	public interface IExtensionAPI2 : IExtensionAPI
	{
		IDraw Draw { get; }
	}
}
