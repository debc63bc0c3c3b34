/*
 * A bolt class family type, named in the host by its parameters' Symbol.
 */
namespace REX.ContentGenerator.Families
{
	public class REXFamilyType_BoltClass : REXFamilyType
	{
		public REXBoltClassParameters Parameters = new REXBoltClassParameters();

		public override string GetTypeName()
		{
			return Parameters.Symbol;
		}
	}
}
