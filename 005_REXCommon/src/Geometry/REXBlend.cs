using System.Collections.Generic;

namespace REX.Common.Geometry
{
	/// <summary>
	/// A body between two polygons with the same number of corners, e.g. a truncated pyramid;
	/// corner i of the bottom is joined to corner i of the top.
	/// </summary>
	public class REXBlend : REXSimpleSolid
	{
		private readonly List<REXxyz> bottom = new List<REXxyz>();
		private readonly List<REXxyz> top = new List<REXxyz>();

		public REXBlend(IList<REXxyz> bottom, IList<REXxyz> top)
		{
			if (bottom.Count != top.Count)
				throw new System.ArgumentException("bottom and top need the same number of corners");
			foreach (REXxyz p in bottom)
				this.bottom.Add(new REXxyz(p));
			foreach (REXxyz p in top)
				this.top.Add(new REXxyz(p));
		}

		public override void Recalculate(double factor)
		{
			for (int i = 0; i < bottom.Count; i++)
			{
				bottom[i] = bottom[i] * factor;
				top[i] = top[i] * factor;
			}
		}

		public override List<REXxyz> GetBottom()
		{
			return new List<REXxyz>(bottom);
		}

		public override List<REXxyz> GetTop()
		{
			return new List<REXxyz>(top);
		}
	}
}
