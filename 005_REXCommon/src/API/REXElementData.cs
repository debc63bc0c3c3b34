namespace REX.API
{
  /// <summary>Data of one element a reinforcement module works on (the base the modules' element data derive from).</summary>
  public class REXElementData
  {
  }
}
