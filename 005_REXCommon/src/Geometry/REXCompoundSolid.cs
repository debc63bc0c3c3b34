using System.Collections.Generic;

namespace REX.Common.Geometry
{
	/// <summary>
	/// A group of solids; it may be empty.
	/// </summary>
	public class REXCompoundSolid : REXSolid
	{
		private readonly List<REXSolid> solids = new List<REXSolid>();

		public IList<REXSolid> Solids { get { return solids; } }

		/// <summary>
		/// Adds the solid to the group; null is ignored.
		/// </summary>
		public void AddSolid(REXSolid solid)
		{
			if (solid != null)
				solids.Add(solid);
		}

		public override void Recalculate(double factor)
		{
			foreach (REXSolid solid in solids)
				solid.Recalculate(factor);
		}

		internal override void CollectSimpleSolids(List<REXSimpleSolid> list, string inheritedMaterial)
		{
			string material = string.IsNullOrEmpty(Material) ? inheritedMaterial : Material;
			foreach (REXSolid solid in solids)
				solid.CollectSimpleSolids(list, material);
		}
	}
}
