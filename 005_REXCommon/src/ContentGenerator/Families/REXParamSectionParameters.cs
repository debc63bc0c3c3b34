namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A section drawn by a host family from its parameters: its shape family and whether it
	/// tapers along the member.
	/// </summary>
	public class REXParamSectionParameters
	{
		public ESectionType SectionType = ESectionType.Other;
		public bool Tapered;
		public EMaterial Material = EMaterial.NONE;
	}
}
