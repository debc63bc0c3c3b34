namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// Which part of a bolt its origin marks. ALIGN_NUT: the nut's bearing face.
	/// </summary>
	public enum EBoltAlign
	{
		ALIGN_NUT = 0,
	}
}
