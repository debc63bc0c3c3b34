using REX.Common.Geometry;

namespace REX.ContentGenerator.Geometry
{
	/// <summary>
	/// One piece of a contour, from Start to End in the section's plane.
	/// </summary>
	public abstract class ContourElem
	{
		protected ContourElem(REXxyz start, REXxyz end)
		{
			Start = start;
			End = end;
		}

		public abstract EContElemType ElemType { get; }
		public REXxyz Start { get; private set; }
		public REXxyz End { get; private set; }
	}
}
