using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// A host element's box in host coordinates (Min, Max): the model of the surroundings the
	/// element manager searches for supports.
	/// </summary>
	public class REXBoundBoxRevitElement
	{
		public int ElementId;
		public REXxyz Min = new REXxyz();
		public REXxyz Max = new REXxyz();
	}
}
