using REX.Common.Structural.Material;

namespace REX.Common.Structural.Concrete
{
	/// <summary>
	/// The parameters of a bar size in one steel grade: its bend diameters (for bends, stirrups and
	/// hooks), its area, the longest bar made and the grade.
	/// </summary>
	public class REXBarParam
	{
		public REXBarParam(double bendDiameter, double bendStirrupDiameter, double bendHookDiameter, REXMaterial material)
		{
			BendDiameter = bendDiameter;
			BendStirrupDiameter = bendStirrupDiameter;
			BendHookDiameter = bendHookDiameter;
			Material = material;
		}

		public REXBarParam(double bendDiameter, double hookBendDiameter, double area, REXMaterial material, double maxLength)
			: this(bendDiameter, bendDiameter, hookBendDiameter, material)
		{
			Area = area;
			MaxLength = maxLength;
		}

		public double BendDiameter { get; set; }
		public double BendStirrupDiameter { get; set; }
		public double BendHookDiameter { get; set; }
		public double HookBendDiameter { get { return BendHookDiameter; } set { BendHookDiameter = value; } }
		public double Area { get; set; }
		public double MaxLength { get; set; }
		public REXMaterial Material { get; set; }

		public override string ToString()
		{
			return Material != null ? Material.Name : "";
		}
	}
}
