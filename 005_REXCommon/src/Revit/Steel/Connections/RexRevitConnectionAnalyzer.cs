using System;
using System.Collections.Generic;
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
			LCS = PRJ,
			GLB = 1,
			GCS = GLB,
		}

		/// <summary>
		/// The connection's axes (BasisX, BasisY, BasisZ) and origin as coordinate arrays; setting
		/// one sets the analyzer's.
		/// </summary>
		public class LCSTransform
		{
			private readonly RexRevitConnectionAnalyzer analyzer;

			internal LCSTransform(RexRevitConnectionAnalyzer analyzer)
			{
				this.analyzer = analyzer;
			}

			public double[] BasisX
			{
				get { return analyzer.ConnectionX.getDblArray(); }
				set { analyzer.ConnectionX = new REXxyz(value); }
			}

			public double[] BasisY
			{
				get { return analyzer.ConnectionY.getDblArray(); }
				set { analyzer.ConnectionY = new REXxyz(value); }
			}

			public double[] BasisZ
			{
				get { return analyzer.ConnectionZ.getDblArray(); }
				set { analyzer.ConnectionZ = new REXxyz(value); }
			}

			public double[] Origin
			{
				get { return analyzer.ConnectionOrigin.getDblArray(); }
				set { analyzer.ConnectionOrigin = new REXxyz(value); }
			}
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

		/// <summary>
		/// The connection's axes and origin as arrays.
		/// </summary>
		public LCSTransform TransformObj
		{
			get { return new LCSTransform(this); }
		}

		public static void Replace(ref REXxyz a, ref REXxyz b)
		{
			REXxyz swap = a;
			a = b;
			b = swap;
		}

		public static XYZ GetRvtXYZ(REXxyz point)
		{
			return REXGeometryRvt.ToXYZ(point);
		}

		/// <summary>
		/// The ends of the member's axis (GetGlobalCenterLineLocationBased with lowerFirst); with
		/// fromConnection the end nearer the connection's origin first.
		/// </summary>
		public bool GetGlobalCenterLineLocationBased(FamilyInstance instance, REXElement el, out REXxyz pt1, out REXxyz pt2, bool lowerFirst, bool fromConnection)
		{
			pt1 = null;
			pt2 = null;
			if (!GetGlobalCenterLineLocationBased(instance, el, ref pt1, ref pt2, lowerFirst))
				return false;
			if (fromConnection && (pt2 - ConnectionOrigin).GetLength() < (pt1 - ConnectionOrigin).GetLength())
				Replace(ref pt1, ref pt2);
			return true;
		}

		/// <summary>
		/// Whether the lines a and b meet (as segments, or as whole lines).
		/// </summary>
		public bool IsLineCrossingLine(REXxyz a1, REXxyz a2, REXxyz b1, REXxyz b2, bool segments)
		{
			double[] point = null;
			return REXGeometry.IsIntersectionLine3D(a1.getDblArray(), a2.getDblArray(), b1.getDblArray(), b2.getDblArray(), !segments, ref point);
		}

		/// <summary>
		/// Orders the beam's axis to run from the column's axis out: reversed tells whether its ends
		/// were swapped. False when the beam's axis has no length or runs along the column's.
		/// </summary>
		public bool GetLocLineOnProfInterWithEl(REXElement column, ref REXxyz beamStart, ref REXxyz beamEnd, ref REXxyz columnStart, ref REXxyz columnEnd, ref bool reversed, ELCS system)
		{
			REXxyz axis = columnEnd - columnStart;
			REXxyz beam = beamEnd - beamStart;
			if (REXGeometry.IsZero(axis.GetLength()) || REXGeometry.IsZero(beam.GetLength()) || REXGeometry.IsZero(axis.GetUnitVector().CrossProduct(beam.GetUnitVector()).GetLength()))
				return false;
			reversed = DistanceToLine(beamEnd, columnStart, columnEnd) < DistanceToLine(beamStart, columnStart, columnEnd);
			if (reversed)
				Replace(ref beamStart, ref beamEnd);
			return true;
		}

		/// <summary>
		/// The axis of the member's section box, start and end, in the model's system.
		/// </summary>
		public void GetCenterBoxLine(REXElement el, ref REXxyz start, ref REXxyz end, ELCS system)
		{
			double[] box = el.dblBox;
			REXxyz centre = TransformXYZ(el, new REXxyz(0.5 * (box[0] + box[3]), 0.5 * (box[1] + box[4]), box[2]), ELCS.PRJ, ELCS.GLB);
			start = centre;
			end = centre + el.AxisZ * (box[5] - box[2]);
		}

		/// <summary>
		/// Swaps a and b when they run against the reference line.
		/// </summary>
		public void OrderLineDueToLine(ref REXxyz a, ref REXxyz b, REXxyz referenceStart, REXxyz referenceEnd)
		{
			if (!IsLineOrientedAs(a, b, referenceStart, referenceEnd))
				Replace(ref a, ref b);
		}

		/// <summary>
		/// Whether a1-a2 runs the way b1-b2 does.
		/// </summary>
		public bool IsLineOrientedAs(REXxyz a1, REXxyz a2, REXxyz b1, REXxyz b2)
		{
			return (a2 - a1).DotProduct(b2 - b1) >= 0;
		}

		/// <summary>
		/// The slope of the line in the connection: its angle from the connection's Y axis towards
		/// its Z axis, in radians.
		/// </summary>
		public double GetAngleOfCurveInConnection(REXxyz start, REXxyz end)
		{
			REXxyz d = end - start;
			return System.Math.Atan2(d.DotProduct(ConnectionZ), d.DotProduct(ConnectionY));
		}

		/// <summary>
		/// The outline of the member's section in its own plane (x across the flanges, y along the
		/// web), centred: an I for an I section, else its box.
		/// </summary>
		public List<REXxyz> GetProfileInLocalConnection(REXxyz start, REXxyz end, REXElement el, bool local)
		{
			REXSectionDimens d = el.sectionBase.Dimens;
			double h = d.h / 2, b = System.Math.Max(d.b, d.bf) / 2, w = d.tw / 2, f = h - d.tf;
			if (el.sectionBase.type != REXSectionType.scI || d.tf <= 0 || d.tw <= 0)
				return new List<REXxyz> { new REXxyz(-b, -h), new REXxyz(b, -h), new REXxyz(b, h), new REXxyz(-b, h) };
			return new List<REXxyz>
			{
				new REXxyz(-b, -h), new REXxyz(b, -h), new REXxyz(b, -f), new REXxyz(w, -f), new REXxyz(w, f), new REXxyz(b, f),
				new REXxyz(b, h), new REXxyz(-b, h), new REXxyz(-b, f), new REXxyz(-w, f), new REXxyz(-w, -f), new REXxyz(-b, -f),
			};
		}

		/// <summary>
		/// Lengthens the beam by length at its start (or end), so it reaches the column. True when it
		/// was lengthened (or needed no more); false when its location is no line.
		/// </summary>
		public bool CopeAndExtendBeam(bool atStart, double length, FamilyInstance beam, FamilyInstance column)
		{
			if (REXGeometry.IsZero(length))
				return true;
			return Extend(beam, atStart, length);
		}

		/// <summary>
		/// Lengthens the column by length at its lower (or upper) end.
		/// </summary>
		public bool ExtendColumn(bool atBottom, double length, FamilyInstance column, Element other, ELCS system)
		{
			LocationCurve curve = column.Location as LocationCurve;
			if (curve == null)
				return false;
			XYZ p0 = curve.Curve.GetEndPoint(0), p1 = curve.Curve.GetEndPoint(1);
			return Extend(column, (p0.Z <= p1.Z) == atBottom, length);
		}

		private static bool Extend(FamilyInstance member, bool atStart, double length)
		{
			LocationCurve curve = member.Location as LocationCurve;
			if (curve == null)
				return false;
			XYZ p0 = curve.Curve.GetEndPoint(0), p1 = curve.Curve.GetEndPoint(1);
			XYZ d = new XYZ(p1.X - p0.X, p1.Y - p0.Y, p1.Z - p0.Z);
			double l = System.Math.Sqrt(d.X * d.X + d.Y * d.Y + d.Z * d.Z);
			if (l <= 0)
				return false;
			XYZ step = new XYZ(d.X / l * length, d.Y / l * length, d.Z / l * length);
			if (atStart)
				p0 = new XYZ(p0.X - step.X, p0.Y - step.Y, p0.Z - step.Z);
			else
				p1 = new XYZ(p1.X + step.X, p1.Y + step.Y, p1.Z + step.Z);
			curve.Curve = Line.CreateBound(p0, p1);
			return true;
		}

		private static double DistanceToLine(REXxyz point, REXxyz a, REXxyz b)
		{
			REXxyz axis = (b - a).GetUnitVector();
			REXxyz d = point - a;
			return (d - axis * d.DotProduct(axis)).GetLength();
		}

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
