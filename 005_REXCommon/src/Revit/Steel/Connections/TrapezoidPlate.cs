using REX.Common.Geometry;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// The body between two rectangles, e.g. a foundation block narrowing from its lower outline
	/// to its upper one; corner i of the one is joined to corner i of the other.
	/// </summary>
	public class TrapezoidPlate
	{
		private readonly RectanglePlate bottom, top;

		public TrapezoidPlate(RectanglePlate bottom, RectanglePlate top)
		{
			this.bottom = bottom;
			this.top = top;
		}

		public REXSolid GetSolid()
		{
			return new REXBlend(bottom.GetCorners(), top.GetCorners());
		}
	}
}
