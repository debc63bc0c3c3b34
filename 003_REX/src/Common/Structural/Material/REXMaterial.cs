namespace REX.Common.Structural.Material
{
  /// <summary>A material by name (a steel grade, a concrete class).</summary>
  public class REXMaterial
  {
    public REXMaterial()
    {
      Name = "";
    }

    public string Name { get; set; }
  }
}
