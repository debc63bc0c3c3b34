using System;
using Autodesk.Revit.DB;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// Reads the geometry of the members a connection joins and keeps the connection's own axes
	/// (LCS). Host length unit throughout.
	/// </summary>
	public class RexRevitConnectionAnalyzer
	{
		/// <summary>
		/// Coordinate systems: PRJ the member's own axes, GLB the model's.
		/// </summary>
		public enum ELCS
		{
			PRJ = 0,
			GLB = 1,
		}

		private readonly Document document;

		public RexRevitConnectionAnalyzer(Document document)
		{
			this.document = document;
			SetConnectionLCS(new REXxyz(1, 0, 0), new REXxyz(0, 1, 0), new REXxyz(0, 0, 1), new REXxyz());
		}

		public RexRevitConnectionAnalyzer(Autodesk.Revit.UI.ExternalCommandData commandData) : this(commandData.Application.ActiveUIDocument.Document)
		{
		}

		public REXxyz ConnectionOrigin { get; private set; }
		public REXxyz ConnectionX { get; private set; }
		public REXxyz ConnectionY { get; private set; }
		public REXxyz ConnectionZ { get; private set; }

		public void SetConnectionLCS(REXxyz x, REXxyz y, REXxyz z, REXxyz origin)
		{
			ConnectionX = new REXxyz(x);
			ConnectionY = new REXxyz(y);
			ConnectionZ = new REXxyz(z);
			ConnectionOrigin = new REXxyz(origin);
		}

		/// <summary>
		/// The point given in one system expressed in the other.
		/// </summary>
		public REXxyz TransformXYZ(REXElement el, REXxyz point, ELCS from, ELCS to)
		{
			if (from == to)
				return new REXxyz(point);
			if (from == ELCS.PRJ)
				return el.Origin + el.AxisX * point.x + el.AxisY * point.y + el.AxisZ * point.z;
			REXxyz d = point - el.Origin;
			return new REXxyz(d.DotProduct(el.AxisX), d.DotProduct(el.AxisY), d.DotProduct(el.AxisZ));
		}

		/// <summary>
		/// Sets pt1 and pt2 to the ends of the member's axis, pt1 at the start (the lower end
		/// when lowerFirst). False when the instance has no location or its axis has no length.
		/// </summary>
		public bool GetGlobalCenterLineLocationBased(FamilyInstance instance, REXElement el, ref REXxyz pt1, ref REXxyz pt2, bool lowerFirst)
		{
			if (instance.Location == null || REXGeometry.IsZero(el.Length))
				return false;
			REXxyz start = new REXxyz(el.Origin);
			REXxyz end = el.Origin + el.AxisZ * el.Length;
			if (lowerFirst && end.z < start.z)
			{
				REXxyz swap = start;
				start = end;
				end = swap;
			}
			pt1 = start;
			pt2 = end;
			return true;
		}

		/// <summary>
		/// The angle the member's X axis is turned clockwise from the model's X, seen from above,
		/// so that REXGeometry.RotateXYClockwise of (1, 0, 0) by it gives the member's X axis.
		/// </summary>
		public double GetAngleOfEl(REXxyz start, REXxyz end, REXElement el)
		{
			return System.Math.Atan2(-el.AxisX.y, el.AxisX.x);
		}

		/// <summary>
		/// The face of the member's body (its section box along its axis) whose outward normal is
		/// the given vector; with nearest, the face whose normal comes closest to it. Null when none
		/// matches.
		/// </summary>
		public Face getFaceOfNormal(REXxyz normal, FamilyInstance instance, bool nearest)
		{
			REXElement el = new REXAnalyseElement(document).GetElem(instance, REXAnalizeType.rat_ELEMENT);
			if (el == null || REXGeometry.IsZero(el.Length))
				return null;
			double[] box = el.dblBox;
			REXExtrusion body = new REXExtrusion(el.Length, false);
			body.StartContour(el.Origin, new REXxyz(box[0], box[1]), el.AxisX, el.AxisY, el.AxisZ);
			body.LineTo(new REXxyz(box[3], box[1]));
			body.LineTo(new REXxyz(box[3], box[4]));
			body.LineTo(new REXxyz(box[0], box[4]));
			Solid solid = REXGeometryRvt.ToSolid(body);
			REXxyz unit = normal.GetUnitVector();
			PlanarFace best = null;
			double bestDot = double.NegativeInfinity;
			foreach (Face face in solid.Faces)
			{
				PlanarFace planar = face as PlanarFace;
				if (planar == null)
					continue;
				double dot = planar.FaceNormal.X * unit.x + planar.FaceNormal.Y * unit.y + planar.FaceNormal.Z * unit.z;
				if (dot > bestDot)
				{
					bestDot = dot;
					best = planar;
				}
			}
			if (best == null || (!nearest && !REXGeometry.IsEqual(bestDot, 1.0)))
				return null;
			return best;
		}

		/// <summary>
		/// The material the instance names in its "Structural Material" parameter, else the one
		/// its type names; null when neither names a material of the document.
		/// </summary>
		public Material GetMaterial(FamilyInstance instance)
		{
			Material material = MaterialOf(instance);
			if (material == null && instance.Symbol != null)
				material = MaterialOf(instance.Symbol);
			return material;
		}

		private Material MaterialOf(Element element)
		{
			Parameter parameter = element.LookupParameter("Structural Material");
			if (parameter == null || parameter.StorageType != StorageType.ElementId)
				return null;
			Document doc = element.Document ?? document;
			return doc != null ? doc.GetElement(parameter.AsElementId()) as Material : null;
		}
	}
}
