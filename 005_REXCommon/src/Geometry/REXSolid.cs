using System.Collections.Generic;

namespace REX.Common.Geometry
{
	/// <summary>
	/// A body of a connection part. A simple solid is one closed shape given by its boundary
	/// polygons; a compound solid groups others. Material is the name of the material parameter the
	/// part is bound to; a solid without one takes the material of the group that holds it.
	/// </summary>
	public abstract class REXSolid
	{
		public string Material { get; set; }

		public void SetMaterial(string material)
		{
			Material = material;
		}

		/// <summary>
		/// Scales every coordinate and length by the factor, e.g. to turn metres into the host's
		/// length unit.
		/// </summary>
		public abstract void Recalculate(double factor);

		/// <summary>
		/// The simple solids this solid is made of, each with the material it resolves to.
		/// </summary>
		public List<REXSimpleSolid> GetSimpleSolids()
		{
			List<REXSimpleSolid> list = new List<REXSimpleSolid>();
			CollectSimpleSolids(list, null);
			return list;
		}

		internal abstract void CollectSimpleSolids(List<REXSimpleSolid> list, string inheritedMaterial);
	}
}
