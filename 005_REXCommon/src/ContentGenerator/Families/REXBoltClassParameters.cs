namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A bolt strength class, named by its symbol (e.g. 8.8).
	/// </summary>
	public class REXBoltClassParameters
	{
		public string Symbol = "";
	}
}
