/*
 * Hooks this add-in into the REX framework by creating a FoundationApplication once base setup has
 * run.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using REX.Common;

namespace REX.DSteelConnColumnB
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
