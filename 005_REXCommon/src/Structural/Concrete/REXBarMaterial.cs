namespace REX.Common.Structural.Concrete
{
	/// <summary>
	/// The steel grade of a reinforcing bar (a material by name).
	/// </summary>
	public class REXBarMaterial : REX.Common.Structural.Material.REXMaterial
	{
		public REXBarMaterial(string name)
			: base(name)
		{
		}
	}
}
