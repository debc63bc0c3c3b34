namespace REX.Common.Steel.Connections
{
	/// <summary>
	/// The host a steel connection is edited in.
	/// </summary>
	public enum ESteelConnectionContext
	{
		Revit = 0,
		Robot = 1,
	}
}
