namespace REX.Common.Structural.Material
{
	/// <summary>
	/// A material by name; steel and concrete add their properties.
	/// </summary>
	public class REXMaterial
	{
		public REXMaterial()
			: this("")
		{
		}

		public REXMaterial(string name)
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
