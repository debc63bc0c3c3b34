namespace REX.Common.Steel.Connections
{
	/// <summary>
	/// Code number of a joint type, stored as a 16-bit value. jc000523: steel column base.
	/// </summary>
	public enum JointCodeNumber : short
	{
		NONE = 0,
		jc000523 = 523,
	}
}
