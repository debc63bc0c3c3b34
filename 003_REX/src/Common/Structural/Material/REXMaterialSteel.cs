namespace REX.Common.Structural.Material
{
  /// <summary>A reinforcing steel grade with its minimum yield stress (Pa).</summary>
  public class REXMaterialSteel : REXMaterial
  {
    public double MinimumYieldStress { get; set; }
  }
}
