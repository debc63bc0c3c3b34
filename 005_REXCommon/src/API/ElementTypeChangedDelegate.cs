namespace REX.API
{
	/// <summary>
	/// Called when the user gives an element another type.
	/// </summary>
	public delegate void ElementTypeChangedDelegate(IElement element, ElementType newType);
}
