using REX.Common.Steel.Connections;

namespace REX.API.Steel
{
	/// <summary>
	/// Maps catalogue content names between the general form stored with a connection and the
	/// form one host uses.
	/// </summary>
	public interface IContentConverter
	{
		/// <summary>
		/// The host's name for the general name (as a data's ContentList holds it); dbName gets the
		/// catalogue database it comes from.
		/// </summary>
		string ConvertGeneralToContext(ESteelConnectionContext context, EContentType type, object general, out string dbName);

		/// <summary>
		/// The general name for the host's name.
		/// </summary>
		object ConvertContextToGeneral(ESteelConnectionContext context, EContentType type, string name);

		/// <summary>
		/// The general name for the host's name from the named catalogue database ("" for none).
		/// </summary>
		object ConvertContextToGeneral(ESteelConnectionContext context, EContentType type, string name, string dbName);
	}
}
