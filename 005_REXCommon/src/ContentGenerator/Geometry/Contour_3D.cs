using System.Collections.Generic;
using REX.Common.Geometry;

namespace REX.ContentGenerator.Geometry
{
	/// <summary>
	/// A bar's centre line in space: its points in order (host coordinates).
	/// </summary>
	public class Contour_3D
	{
		private readonly List<REXxyz> m_Points = new List<REXxyz>();

		public void Add(REXxyz Point)
		{
			m_Points.Add(Point);
		}

		/// <summary>
		/// The points; with All false, a last point that repeats the first (a closed outline) is left out.
		/// </summary>
		public List<REXxyz> GetPointList(bool All)
		{
			List<REXxyz> list = new List<REXxyz>(m_Points);
			if (!All && list.Count > 1 && REXGeometry.GetLength(REXGeometry.Subtract(list[0].getDblArray(), list[list.Count - 1].getDblArray())) < 1e-9)
				list.RemoveAt(list.Count - 1);
			return list;
		}
	}
}
