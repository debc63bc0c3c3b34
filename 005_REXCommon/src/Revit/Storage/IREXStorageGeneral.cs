using System.Collections.Generic;

namespace REX.Common.Revit.Storage
{
	/// <summary>
	/// The data of all extensions kept with a host element: which extensions store data on it.
	/// </summary>
	public interface IREXStorageGeneral<T> : IREXStorage<T>
	{
		/// <summary>
		/// The ids of the extensions storing data on the element; Elements gets the element.
		/// </summary>
		List<string> GetExtensionsIdFromElement(T Element, ref List<T> Elements);
	}
}
