namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// Which part of a bolt its origin marks. ALIGN_NUT: the nut's bearing face, the head bearing
	/// on the far side of the grip (AlignBoth: nut and head both on the plates).
	/// </summary>
	public enum EBoltAlign
	{
		ALIGN_NUT = 0,
		AlignBoth = ALIGN_NUT,
	}
}
