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
		/// <summary>The type name the host knows the section by; empty when the catalogue gives none.</summary>
		public string NAME_REVIT = "";
		public int SHAPE_TYPE;
		public REXSectionDimens Dimensions = new REXSectionDimens();
	}
}
