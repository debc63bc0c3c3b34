using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// Shape and dimensions of a member's cross-section, in the host's length unit.
	/// </summary>
	public class REXSectionBase
	{
		public int type = REXSectionType.scNOSHAPE;
		public REXSectionDimens Dimens = new REXSectionDimens();
	}
}
