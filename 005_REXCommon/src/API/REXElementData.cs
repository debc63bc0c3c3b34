namespace REX.API
{
	/// <summary>
	/// Element data a module hands out through its API (identification, geometry, data containers).
	/// </summary>
	public abstract class REXElementData
	{
		/// <summary>
		/// A one-line description of the element data for lists.
		/// </summary>
		public virtual string GetShortDescription()
		{
			return GetType().Name;
		}
	}
}
