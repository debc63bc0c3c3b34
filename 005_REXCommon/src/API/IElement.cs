using System.Collections.Generic;

namespace REX.API
{
	/// <summary>
	/// An element handed to a module: its kind, its mark (may be empty) and the host element IDs it
	/// stands for (may be null).
	/// </summary>
	public interface IElement
	{
		ElementType Type { get; }
		string Mark { get; }
		List<int> ElementID { get; }
		/// <summary>The host's objects the element stands for (an analysis host's project components …).</summary>
		List<object> Elements { get; }
	}
}
