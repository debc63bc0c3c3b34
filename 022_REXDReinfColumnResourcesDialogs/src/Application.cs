using REX.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// The start the host creates: it builds the module's application object.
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
