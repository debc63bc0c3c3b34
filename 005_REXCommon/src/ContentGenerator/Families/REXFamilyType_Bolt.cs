/*
 * A bolt family type; its host type name is its parameters' Symbol.
 */
namespace REX.ContentGenerator.Families
{
	public class REXFamilyType_Bolt : REXFamilyType
	{
		public REXBoltParameters Parameters = new REXBoltParameters();

		public override string GetTypeName()
		{
			return Parameters.Symbol;
		}
	}
}
