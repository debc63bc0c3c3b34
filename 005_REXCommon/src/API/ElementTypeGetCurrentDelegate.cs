namespace REX.API
{
	/// <summary>
	/// Asks the caller for an element's current type; 0 when it has none to report.
	/// </summary>
	public delegate ElementType ElementTypeGetCurrentDelegate(IElement element);
}
