namespace REX.API
{
	/// <summary>
	/// A steel grade as the public API hands it over.
	/// </summary>
	public class MaterialSteel
	{
		public string Name { get; set; }
		public double DampingRatio { get; set; }
		public double MinimumTensilStress { get; set; }
		public double MinimumYieldStress { get; set; }
		public double PoissonRatio { get; set; }
		public double ReductionFactor { get; set; }
		public double ShearModulus { get; set; }
		public double ThermalExpansionCoeff { get; set; }
		public double UnitWeight { get; set; }
		public double YoungModulus { get; set; }
	}
}
