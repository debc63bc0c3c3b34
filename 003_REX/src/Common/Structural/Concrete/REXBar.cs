using System.Collections.Generic;

namespace REX.Common.Structural.Concrete
{
  /// <summary>A bar diameter of the bar catalogue (name, diameter in metres) with one parameter set per steel grade offering it.</summary>
  public class REXBar
  {
    private readonly List<REXBarParam> parameters = new List<REXBarParam>();

    public REXBar(string name, double diameter)
    {
      Name = name;
      Diameter = diameter;
    }

    public string Name { get; set; }
    public double Diameter { get; set; }

    public void AddParameter(REXBarParam param)
    {
      parameters.Add(param);
    }

    public int CountParameter
    {
      get { return parameters.Count; }
    }

    public IEnumerable<REXBarParam> CollectionParameter
    {
      get { return parameters; }
    }

    public REXBarParam GetParameter(int index)
    {
      return parameters[index];
    }
  }
}
