namespace REX.Common.Structural.Concrete
{
	/// <summary>
	/// The parameters of a bar size in one steel grade: its bend diameters (for bends, stirrups and
	/// hooks) and the grade.
	/// </summary>
	public class REXBarParam
	{
		public REXBarParam(double bendDiameter, double bendStirrupDiameter, double bendHookDiameter, REX.Common.Structural.Material.REXMaterial material)
		{
			BendDiameter = bendDiameter;
			BendStirrupDiameter = bendStirrupDiameter;
			BendHookDiameter = bendHookDiameter;
			BendStirrupHookDiameter = bendStirrupDiameter;
			Material = material;
		}

		public double BendDiameter { get; set; }
		public double BendStirrupDiameter { get; set; }
		public double BendHookDiameter { get; set; }
		/// <summary>
		/// The bend diameter of a stirrup's hooks; the stirrup bend diameter unless set.
		/// </summary>
		public double BendStirrupHookDiameter { get; set; }
		public REX.Common.Structural.Material.REXMaterial Material { get; set; }

		public override string ToString()
		{
			return Material != null ? Material.Name : "";
		}
	}
}
