using REX.Common;

namespace REX.DReinfBeam
{
  /// <summary>The module's start object, as the host loads it.</summary>
  public class Application : REXFoundationApplication
  {
    protected override void OnCreateApplication()
    {
      base.OnCreateApplication();
      ApplicationRef = new FoundationApplication();
    }
  }
}
