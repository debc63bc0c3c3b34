namespace REX.Common.Structural.Concrete
{
  /// <summary>A concrete cover of the catalogue: its display name and value (metres).</summary>
  public class REXCover
  {
    public REXCover(string name, double value)
    {
      Name = name;
      Value = value;
    }

    public string Name { get; set; }
    public double Value { get; set; }
  }
}
