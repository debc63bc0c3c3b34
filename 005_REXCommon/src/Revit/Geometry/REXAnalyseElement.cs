using System;
using Autodesk.Revit.DB;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
	/// <summary>
	/// Reads a member of the host model. The section comes from its type's parameters: "Section
	/// Shape" (text: I, U, L, RECT, TUB_box, TUB_round, ROUND) and the lengths h, b, bf, bf2, tf,
	/// tf2, tw, r, r2, rad (a missing bf is b, a missing bf2 is bf, a missing tf2 is tf). The
	/// member's axis comes from its location; the instance parameter "Cross-Section Rotation"
	/// (radians, anticlockwise seen from the member's end) turns the section about it.
	/// </summary>
	public class REXAnalyseElement
	{
		private readonly Document document;

		public REXAnalyseElement(Document document)
		{
			this.document = document;
		}

		public REXAnalyseElement(Autodesk.Revit.UI.ExternalCommandData commandData) : this(commandData.Application.ActiveUIDocument.Document)
		{
		}

		/// <summary>
		/// The member with its section and axes; null when the instance has no type or no
		/// location.
		/// </summary>
		public REXElement GetElem(FamilyInstance instance, REXAnalizeType type)
		{
			if (instance.Symbol == null || instance.Location == null)
				return null;
			REXElement el = new REXElement();
			ReadSection(instance.Symbol, el.sectionBase);
			XYZ start, end;
			LocationCurve curve = instance.Location as LocationCurve;
			if (curve != null)
			{
				start = curve.Curve.GetEndPoint(0);
				end = curve.Curve.GetEndPoint(1);
				if (end.Z < start.Z)
				{
					XYZ swap = start;
					start = end;
					end = swap;
				}
			}
			else
			{
				start = ((LocationPoint)instance.Location).Point;
				double height = Length(instance, "Length");
				// A point-placed column stands upright; its height only matters for its box.
				end = new XYZ(start.X, start.Y, start.Z + (height > 0 ? height : 1.0));
			}
			el.Origin = new REXxyz(start.X, start.Y, start.Z);
			REXxyz axis = new REXxyz(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
			el.Length = axis.GetLength();
			el.AxisZ = axis.GetUnitVector();
			REXxyz reference = System.Math.Abs(el.AxisZ.z) > 0.9 ? new REXxyz(1, 0, 0) : new REXxyz(0, 0, 1);
			REXxyz x = (reference - el.AxisZ * reference.DotProduct(el.AxisZ)).GetUnitVector();
			REXxyz y = el.AxisZ.CrossProduct(x);
			double rotation = Length(instance, "Cross-Section Rotation");
			el.AxisX = x * System.Math.Cos(rotation) + y * System.Math.Sin(rotation);
			el.AxisY = el.AxisZ.CrossProduct(el.AxisX);
			REXSectionDimens d = el.sectionBase.Dimens;
			double width = System.Math.Max(d.b, d.bf);
			el.dblBox = new double[] { -0.5 * d.h, -0.5 * width, 0.0, 0.5 * d.h, 0.5 * width, el.Length };
			return el;
		}

		/// <summary>
		/// The member with its steel section (GetElem); null when the instance has no type or no
		/// location.
		/// </summary>
		public object GetElemSteel(FamilyInstance instance)
		{
			return GetElem(instance, REXAnalizeType.rat_ELEMENT);
		}

		private static void ReadSection(FamilySymbol symbol, REXSectionBase section)
		{
			Parameter shape = symbol.LookupParameter("Section Shape");
			section.type = ToSectionType(shape != null ? shape.AsString() : null);
			REXSectionDimens d = section.Dimens;
			d.h = Length(symbol, "h");
			d.b = Length(symbol, "b");
			d.bf = Has(symbol, "bf") ? Length(symbol, "bf") : d.b;
			d.bf2 = Has(symbol, "bf2") ? Length(symbol, "bf2") : d.bf;
			d.tf = Length(symbol, "tf");
			d.tf2 = Has(symbol, "tf2") ? Length(symbol, "tf2") : d.tf;
			d.tw = Length(symbol, "tw");
			d.r = Length(symbol, "r");
			d.r2 = Length(symbol, "r2");
			d.rad = Length(symbol, "rad");
		}

		internal static int ToSectionType(string shape)
		{
			switch (shape)
			{
				case "I": return REXSectionType.scI;
				case "U": return REXSectionType.scU;
				case "L": return REXSectionType.scL;
				case "RECT": return REXSectionType.scRECT;
				case "TUB_box": return REXSectionType.scTUB_box;
				case "TUB_round": return REXSectionType.scTUB_round;
				case "ROUND": return REXSectionType.scROUND;
				case null: return REXSectionType.scNOSHAPE;
				default: return REXSectionType.scCUSTOM;
			}
		}

		private static bool Has(Element element, string name)
		{
			return element.LookupParameter(name) != null;
		}

		private static double Length(Element element, string name)
		{
			Parameter parameter = element.LookupParameter(name);
			return parameter != null ? parameter.AsDouble() : 0.0;
		}
	}
}
