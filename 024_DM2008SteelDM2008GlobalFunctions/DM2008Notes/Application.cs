using REX.Common;

namespace REX.DM2008Notes
{
    /// <summary>
    /// The start the DM2008 checks load by name (024 ExternalNotes): it builds the viewer's application object.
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
