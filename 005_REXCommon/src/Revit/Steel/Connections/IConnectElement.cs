namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// Marks a part of a steel connection that gives the connection a solid.
	/// </summary>
	public interface IConnectElement
	{
	}
}
