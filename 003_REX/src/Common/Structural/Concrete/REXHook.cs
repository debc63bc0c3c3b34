namespace REX.Common.Structural.Concrete
{
  /// <summary>A hook of the catalogue: its display name, bend angle (radians) and straight length (metres).</summary>
  public class REXHook
  {
    public REXHook(string name, double angle, double length)
    {
      Name = name;
      Angle = angle;
      Length = length;
    }

    public string Name { get; set; }
    public double Angle { get; set; }
    public double Length { get; set; }
  }
}
