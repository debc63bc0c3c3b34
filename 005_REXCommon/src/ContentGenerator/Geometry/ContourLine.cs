/*
 * A straight contour element from Start to End, reported as LINE.
 */
using REX.Common.Geometry;

namespace REX.ContentGenerator.Geometry
{
	public class ContourLine : ContourElem
	{
		public ContourLine(REXxyz start, REXxyz end)
			: base(start, end)
		{
		}

		public override EContElemType ElemType { get { return EContElemType.LINE; } }
	}
}
