namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
	/// <summary>
	/// A seismic load case of the analysis host, and whether the check takes it.
	/// </summary>
	public class SeismicLoadCase
	{
		public SeismicLoadCase(int number, string name)
		{
			Number = number;
			Name = name;
			Selected = true;
		}

		public int Number { get; private set; }
		public string Name { get; private set; }
		public bool Selected { get; set; }
	}
}
