namespace REX.Common.Structural.Concrete
{
	/// <summary>
	/// The steel grade of a reinforcing bar.
	/// </summary>
	public class REXBarMaterial
	{
		public REXBarMaterial(string name)
		{
			Name = name;
		}

		public string Name { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
