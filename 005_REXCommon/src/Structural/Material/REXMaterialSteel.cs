namespace REX.Common.Structural.Material
{
	/// <summary>
	/// A steel grade with its mechanical properties (base units).
	/// </summary>
	public class REXMaterialSteel : REXMaterial
	{
		public double DampingRatio { get; set; }
		public double MinimumTensilStress { get; set; }
		public double MinimumYieldStress { get; set; }
		public double PoissonRatio { get; set; }
		public double ReductionFactor { get; set; }
		public double ShearModulus { get; set; }
		public double ThermalExpansion { get; set; }
		public double UnitWeight { get; set; }
		public double YoungModulus { get; set; }
	}
}
