using Autodesk.Revit.DB;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Converters
{
	/// <summary>
	/// Reads the family type of a host element. A column's section comes from its type's
	/// parameters "Section Shape" (as REXAnalyseElement reads it) and "Tapered" (integer, 1 for a
	/// section that changes along the member).
	/// </summary>
	public class RVTFamilyConverter
	{
		private readonly Document document;
		private readonly bool loadGeometry;

		public RVTFamilyConverter(Document document, bool loadGeometry)
		{
			this.document = document;
			this.loadGeometry = loadGeometry;
			Settings = new RVTFamilyConverterSettings();
		}

		/// <summary>How the converter makes rebar.</summary>
		public RVTFamilyConverterSettings Settings { get; private set; }

		public class RVTFamilyConverterSettings
		{
			/// <summary>Rebar made later is corrected against the rebar the user made in the element.</summary>
			public bool RebarPostGenerateCorrection { get; set; }
		}

		/// <summary>
		/// A rebar set's layout: the direction it is laid out along (its normal), the bar's radius, its number of
		/// legs (curves) and the start of its first leg.
		/// </summary>
		public void GetRebarContour(Autodesk.Revit.DB.Structure.Rebar rebar, ref REXxyz direction, ref double radius, ref int legs, ref REXxyz start)
		{
			Autodesk.Revit.DB.Structure.RebarBarType type = document.GetElement(rebar.BarTypeId) as Autodesk.Revit.DB.Structure.RebarBarType;
			direction = rebar.Normal != null ? new REXxyz(rebar.Normal.X, rebar.Normal.Y, rebar.Normal.Z) : new REXxyz(0, 0, 0);
			radius = type != null ? 0.5 * type.BarDiameter : 0.0;
			legs = rebar.Curves.Count;
			XYZ first = legs > 0 ? rebar.Curves[0].GetEndPoint(0) : XYZ.Zero;
			start = new REXxyz(first.X, first.Y, first.Z);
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
