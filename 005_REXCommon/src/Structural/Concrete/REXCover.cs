namespace REX.Common.Structural.Concrete
{
	/// <summary>
	/// A concrete cover: its name (the CAD host's cover type name) and distance (base units).
	/// </summary>
	public class REXCover
	{
		public REXCover()
			: this("", 0)
		{
		}

		public REXCover(string name, double distance)
		{
			Name = name;
			Distance = distance;
		}

		public string Name { get; set; }
		public double Distance { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
