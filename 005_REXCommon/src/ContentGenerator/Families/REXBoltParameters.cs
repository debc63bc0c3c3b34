namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A bolt size: its symbol (e.g. M20), shank diameter, head size across corners and head
	/// height, in metres; as a catalogue entry, with the database it comes from (DBName).
	/// </summary>
	public class REXBoltParameters : REXDBDescription
	{
		public string Symbol = "";
		public double Diameter;
		public double HeadDiag;
		public double HeadHeight;
	}
}
