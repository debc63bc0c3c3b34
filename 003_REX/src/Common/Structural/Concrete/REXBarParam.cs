using REX.Common.Structural.Material;

namespace REX.Common.Structural.Concrete
{
  /// <summary>Parameters of a bar diameter in one steel grade: bend diameters, the grade and the maximum bar length (metres).</summary>
  public class REXBarParam
  {
    public REXBarParam(double bendDiameter, double hookBendDiameter, double area, REXMaterial material, double maxLength)
    {
      BendDiameter = bendDiameter;
      HookBendDiameter = hookBendDiameter;
      Area = area;
      Material = material;
      MaxLength = maxLength;
    }

    public double BendDiameter { get; set; }
    public double HookBendDiameter { get; set; }
    public double Area { get; set; }
    public REXMaterial Material { get; set; }
    public double MaxLength { get; set; }
  }
}
