using REX.Common.Structural.Material;

namespace REX.Common.Structural.Concrete
{
	/// <summary>
	/// The steel grade of a reinforcing bar.
	/// </summary>
	public class REXBarMaterial : REXMaterial
	{
		public REXBarMaterial(string name)
		{
			Name = name;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
