using REX.Common.Geometry;

namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// Parameters of a catalogue section type.
	/// </summary>
	public class REXDBSectionParameters
	{
		public REXDBDescription Description = new REXDBDescription();

		public REXSectionDimens Dimensions { get { return Description.Dimensions; } }

		public string GetName()
		{
			return Description.Name;
		}
	}
}
