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
		/// <summary>The points turned clockwise about the origin by the angle in the XY plane (z kept).</summary>
		public static XYZArray RotateXYClockwiseManyPoints(IList<XYZ> points, double angle)
		{
			double c = System.Math.Cos(angle), s = System.Math.Sin(angle);
			XYZArray turned = new XYZArray();
			foreach (XYZ p in points)
				turned.Append(new XYZ(p.X * c + p.Y * s, -p.X * s + p.Y * c, p.Z));
			return turned;
		}

		/// <summary>The points' box: its lowest and its highest corner.</summary>
		public static XYZArray GetBoundaryBox(IList<XYZ> points)
		{
			XYZArray box = new XYZArray();
			if (points.Count == 0)
				return box;
			box.Append(new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)));
			box.Append(new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)));
			return box;
		}

		/// <summary>The points' coordinates one after the other (x, y, z, x, y, z …).</summary>
		public static double[] XYZArrayToDoubleArray(IList<XYZ> points)
		{
			return REXElementMngr.ToDoubles(points);
		}

		/// <summary>The point in the transform's axes (its origin, X, Y, Z).</summary>
		public static XYZ TransformSinglePt2Local(XYZ point, Transform transform)
		{
			XYZ d = new XYZ(point.X - transform.Origin.X, point.Y - transform.Origin.Y, point.Z - transform.Origin.Z);
			return new XYZ(Dot(d, transform.BasisX), Dot(d, transform.BasisY), Dot(d, transform.BasisZ));
		}

		public static XYZ CrossProduct(XYZ a, XYZ b)
		{
			return new XYZ(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
		}

		private static double Dot(XYZ a, XYZ b)
		{
			return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
		}

		/// <summary>The bar set's bar type in the document; null when it has none.</summary>
		public static RebarBarType GetRebarBarType(Rebar rebar, Document document)
		{
			return rebar != null && document != null ? document.GetElement(rebar.BarTypeId) as RebarBarType : null;
		}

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
