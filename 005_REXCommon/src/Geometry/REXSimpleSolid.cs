using System.Collections.Generic;

namespace REX.Common.Geometry
{
	/// <summary>
	/// A single closed body bounded by a bottom and a top polygon with the same number of corners,
	/// joined corner to corner by plane side faces. A void one is cut from the solids it meets.
	/// </summary>
	public abstract class REXSimpleSolid : REXSolid
	{
		public bool IsVoid { get; protected set; }

		/// <summary>
		/// The material this body ends up with once groups have passed theirs down.
		/// </summary>
		public string ResolvedMaterial { get; private set; }

		/// <summary>
		/// Bottom polygon in global coordinates.
		/// </summary>
		public abstract List<REXxyz> GetBottom();

		/// <summary>
		/// Top polygon in global coordinates, corner i over corner i of the bottom.
		/// </summary>
		public abstract List<REXxyz> GetTop();

		internal override void CollectSimpleSolids(List<REXSimpleSolid> list, string inheritedMaterial)
		{
			if (GetBottom().Count < 3)
				return;
			ResolvedMaterial = string.IsNullOrEmpty(Material) ? inheritedMaterial : Material;
			list.Add(this);
		}
	}
}
