using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;

namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Turns a connection's solids into a structural connection family in the host document and
	/// places an instance of it. Each simple solid becomes one form of the family, bound to the
	/// material parameter its solid names; coordinates are taken as they are (host units).
	/// </summary>
	public class REXFamilyFactory
	{
		private readonly Document document;

		public REXFamilyFactory(Document document)
		{
			this.document = document;
		}

		/// <summary>
		/// Steps CreateFamily reports for these solids: one per simple solid, one for the family.
		/// </summary>
		public int GetStepsCount(List<REXSolid> solids)
		{
			return Flatten(solids).Count + 1;
		}

		/// <summary>
		/// A new family of the structural connection category holding the solids, and its one
		/// type, both named name. step, when given, is called after each form and after the family.
		/// </summary>
		public FamilySymbol CreateFamily(string name, List<REXSolid> solids, Action step)
		{
			List<FamilyForm> forms = new List<FamilyForm>();
			foreach (REXSimpleSolid solid in Flatten(solids))
			{
				forms.Add(new FamilyForm(REXGeometryRvt.ToSolid(solid), solid.IsVoid, solid.ResolvedMaterial));
				if (step != null)
					step();
			}
			Category category = new Category { Name = "Structural Connections", Id = new ElementId((int)BuiltInCategory.OST_StructConnections) };
			Family family = document.Create.NewFamily(name, category, forms);
			FamilySymbol symbol = document.Create.NewFamilySymbol(family, name);
			if (step != null)
				step();
			return symbol;
		}

		/// <summary>
		/// An instance of the type whose local axes x, y, z and origin are those given.
		/// </summary>
		public FamilyInstance CreateInstance(FamilySymbol symbol, REXxyz origin, REXxyz x, REXxyz y, REXxyz z)
		{
			Transform placement = new Transform(REXGeometryRvt.ToXYZ(origin), REXGeometryRvt.ToXYZ(x.GetUnitVector()), REXGeometryRvt.ToXYZ(y.GetUnitVector()), REXGeometryRvt.ToXYZ(z.GetUnitVector()));
			return document.Create.NewFamilyInstance(placement, symbol, StructuralType.NonStructural);
		}

		private static List<REXSimpleSolid> Flatten(List<REXSolid> solids)
		{
			List<REXSimpleSolid> list = new List<REXSimpleSolid>();
			foreach (REXSolid solid in solids)
			{
				if (solid != null)
					list.AddRange(solid.GetSimpleSolids());
			}
			return list;
		}
	}
}
