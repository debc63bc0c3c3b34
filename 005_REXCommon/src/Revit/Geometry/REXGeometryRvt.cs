using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// Queries on the CAD host's elements and the turn of own solids into host solids.
	/// </summary>
	public static class REXGeometryRvt
	{
		/// <summary>
		/// Elements of the document that are of any of the given classes, in id order.
		/// </summary>
		public static IList<Element> FilterElements(Document document, Type[] types)
		{
			return new FilteredElementCollector(document).Where(e => types.Any(t => t.IsInstanceOfType(e))).ToList();
		}

		public static StructuralMaterialType GetFamilyMaterial(FamilyInstance instance)
		{
			return instance.StructuralMaterialType;
		}

		public static StructuralAssetClass GetStructuralMaterialType(Material material)
		{
			return material.StructuralAssetClass;
		}

		public static XYZ ToXYZ(REXxyz point)
		{
			return new XYZ(point.x, point.y, point.z);
		}

		/// <summary>
		/// The host solid of a simple solid: the body between its bottom and top polygons.
		/// </summary>
		public static Solid ToSolid(REXSimpleSolid solid)
		{
			return GeometryCreationUtilities.CreateBlendGeometry(ToLoop(solid.GetBottom()), ToLoop(solid.GetTop()));
		}

		private static CurveLoop ToLoop(List<REXxyz> points)
		{
			List<Curve> lines = new List<Curve>();
			for (int i = 0; i < points.Count; i++)
				lines.Add(Line.CreateBound(ToXYZ(points[i]), ToXYZ(points[(i + 1) % points.Count])));
			return CurveLoop.Create(lines);
		}
	}
}
