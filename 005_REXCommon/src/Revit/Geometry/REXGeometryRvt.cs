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
		public static IList<Element> FilterElements(this Document document, params Type[] types)
		{
			return new FilteredElementCollector(document).Where(e => types.Any(t => t.IsInstanceOfType(e))).ToList();
		}

		public static StructuralMaterialType GetFamilyMaterial(this FamilyInstance instance)
		{
			return instance.StructuralMaterialType;
		}

		public static StructuralAssetClass GetStructuralMaterialType(this Material material)
		{
			return material.StructuralAssetClass;
		}

		/// <summary>
		/// Sets the element's built-in parameter to the value (host units); an element without it
		/// gets it.
		/// </summary>
		public static void SetParameter(Element element, BuiltInParameter parameter, double value)
		{
			Parameter found = element.get_Parameter(parameter);
			if (found == null)
				found = element.AddParameter(new Parameter(new InternalDefinition { Name = parameter.ToString(), BuiltInParameter = parameter }, StorageType.Double, 0.0));
			found.Set(value);
		}

		/// <summary>The host's placement as origin and basis arrays.</summary>
		public static TransformDbl GetTransformDbl(this Transform transform)
		{
			TransformDbl t = new TransformDbl();
			t.Origin = new[] { transform.Origin.X, transform.Origin.Y, transform.Origin.Z };
			t.BasisX = new[] { transform.BasisX.X, transform.BasisX.Y, transform.BasisX.Z };
			t.BasisY = new[] { transform.BasisY.X, transform.BasisY.Y, transform.BasisY.Z };
			t.BasisZ = new[] { transform.BasisZ.X, transform.BasisZ.Y, transform.BasisZ.Z };
			return t;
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
