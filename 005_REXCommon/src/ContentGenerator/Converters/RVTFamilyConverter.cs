using Autodesk.Revit.DB;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Geometry;

namespace REX.ContentGenerator.Converters
{
	/// <summary>
	/// Reads the family type of a host element. A column's section comes from its type's
	/// parameters "Section Shape" (as REXAnalyseElement reads it) and "Tapered" (integer, 1 for a
	/// section that changes along the member).
	/// </summary>
	public class RVTFamilyConverter
	{
		private const double Foot = REX.Common.Revit.Concrete.REXRebar.HostFoot;

		private readonly Document document;
		private readonly bool loadGeometry;

		public RVTFamilyConverter(Document document, bool loadGeometry)
		{
			this.document = document;
			this.loadGeometry = loadGeometry;
			Settings = new REXFamilyConverterSettings();
		}

		public REXFamilyConverterSettings Settings { get; private set; }

		/// <summary>
		/// A bar set's centre line (its first bar: the start of each curve, then the end of the
		/// last), with the set's normal (the direction it is spread in), spacing and number of bars;
		/// lengths in metres (the host keeps feet).
		/// </summary>
		public Contour_3D GetRebarContour(Autodesk.Revit.DB.Structure.Rebar Rebar, ref REXxyz Normal, ref double Spacing, ref int Number, ref REXxyz Distribution)
		{
			Contour_3D contour = new Contour_3D();
			foreach (Curve c in Rebar.Curves)
			{
				XYZ p = c.GetEndPoint(0);
				contour.Add(new REXxyz(p.X * Foot, p.Y * Foot, p.Z * Foot));
			}
			if (Rebar.Curves.Count > 0)
			{
				XYZ p = Rebar.Curves[Rebar.Curves.Count - 1].GetEndPoint(1);
				contour.Add(new REXxyz(p.X * Foot, p.Y * Foot, p.Z * Foot));
			}
			XYZ n = Rebar.Normal ?? new XYZ(0, 0, 1);
			Normal = new REXxyz(n.X, n.Y, n.Z);
			Distribution = new REXxyz(n.X, n.Y, n.Z);
			Spacing = Rebar.Spacing * Foot;
			Number = Rebar.Quantity;
			return contour;
		}

		/// <summary>
		/// The section type of the instance's family; null for other categories or an instance
		/// without a type.
		/// </summary>
		public REXFamilyType GetFamily(FamilyInstance instance, ECategoryType category)
		{
			if (category != ECategoryType.Columns || instance.Symbol == null)
				return null;
			FamilySymbol symbol = instance.Symbol;
			REXFamilyType_ParamSection section = new REXFamilyType_ParamSection();
			section.FamilyName = symbol.Family != null ? symbol.Family.Name : "";
			section.TypeName = symbol.Name;
			Parameter shape = symbol.LookupParameter("Section Shape");
			switch (REXAnalyseElement.ToSectionType(shape != null ? shape.AsString() : null))
			{
				case REXSectionType.scI:
					section.Parameters.SectionType = ESectionType.I;
					break;
				case REXSectionType.scU:
					section.Parameters.SectionType = ESectionType.U;
					break;
				case REXSectionType.scCUSTOM:
					section.Parameters.SectionType = ESectionType.Custom;
					break;
				default:
					section.Parameters.SectionType = ESectionType.Other;
					break;
			}
			Parameter tapered = symbol.LookupParameter("Tapered");
			section.Parameters.Tapered = tapered != null && tapered.AsInteger() == 1;
			return section;
		}
	}
}
