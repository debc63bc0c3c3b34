using System.Collections.Generic;

namespace REX.API.Interfaces
{
	/// <summary>
	/// The elements a caller hands the module to work on.
	/// </summary>
	public interface ISelection
	{
		List<object> Objects { get; set; }
	}
}
