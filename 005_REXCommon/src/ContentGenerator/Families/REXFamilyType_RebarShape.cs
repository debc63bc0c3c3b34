/*
 * A rebar shape family type, named in the host by its parameters' Name.
 */
namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A rebar shape type of a shape database.
	/// </summary>
	public class REXFamilyType_RebarShape : REXFamilyType
	{
		public REXRebarShapeParameters Parameters = new REXRebarShapeParameters();

		public REXFamilyType_RebarShape()
		{
		}

		public REXFamilyType_RebarShape(REXFamilyType_RebarShape source)
		{
			FamilyName = source.FamilyName;
			ElementType = source.ElementType;
			// Clone makes a memberwise copy, so changing the copy's parameter fields leaves the
			// source's unchanged.
			Parameters = source.Parameters.Clone();
		}

		public override string GetTypeName()
		{
			return Parameters.Name;
		}
	}
}
