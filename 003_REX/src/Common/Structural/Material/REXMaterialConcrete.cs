namespace REX.Common.Structural.Material
{
  /// <summary>A concrete class.</summary>
  public class REXMaterialConcrete : REXMaterial
  {
  }
}
