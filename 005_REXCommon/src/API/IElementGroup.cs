using System.Collections.Generic;

namespace REX.API
{
	/// <summary>
	/// Elements listed under one name.
	/// </summary>
	public interface IElementGroup
	{
		string Name { get; }
		List<IElement> Elements { get; }
	}
}
