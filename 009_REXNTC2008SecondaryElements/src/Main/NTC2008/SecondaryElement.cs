namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
	/// <summary>
	/// A bar of the analysis host taken as a secondary element, as the list shows it.
	/// </summary>
	public class SecondaryElement
	{
		public int elementNumber;
		/// <summary>Column (nearer vertical than horizontal) or beam.</summary>
		public string elementType;
		public string sectionName;
		/// <summary>The angle the section is turned about the bar's axis, in degrees.</summary>
		public double gamma;
		public string materialName;
	}
}
