/*
 * A parametric section family type named in the host by TypeName; the copy constructor gives the
 * copy its own parameters object.
 */
namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A section type of a host family (a column or beam type).
	/// </summary>
	public class REXFamilyType_ParamSection : REXFamilyType
	{
		public string TypeName = "";
		public REXParamSectionParameters Parameters = new REXParamSectionParameters();

		public REXFamilyType_ParamSection()
		{
		}

		public REXFamilyType_ParamSection(REXFamilyType_ParamSection source)
		{
			FamilyName = source.FamilyName;
			ElementType = source.ElementType;
			TypeName = source.TypeName;
			// A fresh object built field by field, so reassigning the copy's section type, taper
			// or material leaves the source's parameters untouched.
			Parameters = new REXParamSectionParameters { SectionType = source.Parameters.SectionType, Tapered = source.Parameters.Tapered, Material = source.Parameters.Material };
		}

		public override string GetTypeName()
		{
			return TypeName;
		}
	}
}
