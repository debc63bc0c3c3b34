/*
 * Runs the framework's base creation first, then attaches a FoundationApplication as the
 * application reference.
 */
using REX.Common;

namespace REX.DSteelConnB2CEP
{
    public class Application : REXFoundationApplication
    {
        protected override void OnCreateApplication()
        {
            base.OnCreateApplication();
            ApplicationRef = new FoundationApplication();
        }
    }
}
