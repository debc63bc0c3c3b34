using REX.Common.Geometry;

namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A section as a catalogue database describes it: its name, the database (DBName), the
	/// family it belongs to, its shape type number and its dimensions in metres.
	/// </summary>
	public class REXDBDescription
	{
		public string Name = "";
		public string DBName = "";
		public string FamilyName = "";
		public int SHAPE_TYPE;
		public REXSectionDimens Dimensions = new REXSectionDimens();
	}
}
