namespace REX.Common.Steel.Connections
{
	/// <summary>
	/// Where a connection's data is saved to or loaded from: the framework's own file (hidden: the
	/// parameters), a member element (tToElem: the links to the connection only) or the connection
	/// element (tToConn: the parameters and the links).
	/// </summary>
	public enum ESerializeContext
	{
		hidden = 0,
		tToElem = 1,
		tToConn = 2,
	}
}
