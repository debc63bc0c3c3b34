using REX.Common;

namespace REX.DM2008EccentricBracings
{
    /// <summary>
    /// The start the analysis host creates: it builds the module's application object.
    /// </summary>
    public class Application : REXFoundationApplication
    {
        protected override void OnCreateApplication()
        {
            base.OnCreateApplication();

            ApplicationRef = new FoundationApplication();
        }
    }
}
