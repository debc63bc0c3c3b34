namespace REX.API
{
	/// <summary>
	/// The elements a caller hands to a module's element list.
	/// </summary>
	public interface IElementCollection
	{
		void Add(IElement element);
		void Clear();
	}
}
