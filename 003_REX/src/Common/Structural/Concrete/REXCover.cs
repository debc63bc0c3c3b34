namespace REX.Common.Structural.Concrete
{
  /// <summary>A concrete cover of the catalogue: its display name and distance (metres).</summary>
  public class REXCover
  {
    public REXCover(string name, double distance)
    {
      Name = name;
      Distance = distance;
    }

    public string Name { get; set; }
    public double Distance { get; set; }
  }
}
