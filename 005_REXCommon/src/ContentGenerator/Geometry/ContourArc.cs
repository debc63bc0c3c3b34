using REX.Common.Geometry;

namespace REX.ContentGenerator.Geometry
{
	/// <summary>
	/// The shorter circular arc about Center from Start to End.
	/// </summary>
	public class ContourArc : ContourElem
	{
		public ContourArc(REXxyz start, REXxyz end, REXxyz center)
			: base(start, end)
		{
			Center = center;
		}

		public override EContElemType ElemType { get { return EContElemType.ARC; } }
		public REXxyz Center { get; private set; }

		/// <summary>
		/// The point halfway along the arc. Both coordinate kinds give the same point (ECoords).
		/// </summary>
		public REXxyz GetMiddlePoint(ECoords coords)
		{
			double radius = (Start - Center).GetLength();
			REXxyz chordMiddle = (Start + End) * 0.5;
			REXxyz direction = (chordMiddle - Center).GetUnitVector();
			return Center + direction * radius;
		}
	}
}
