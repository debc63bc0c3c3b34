using Autodesk.Revit.DB;

namespace DRevitTestDump.Dumpers
{
    /// <summary>
    /// Writes each View through DumpTemplate, tagged by its escaped name, with its associated
    /// level's name, its own name and its view type.
    /// </summary>
    class DumperViews : DumperBase
    {
        internal override void Dump()
        {
            DumpTemplate(
               (element) => { return element is View; },
               "View",
               (element) => { DumpViewData((View)element); },
               (element) => { return EscapeToTagName(element.Name); }
            );
        }

        /// <summary>
        /// Dump View-specific data.
        /// </summary>
        /// <param name="view">The view to dump.</param>
        private void DumpViewData(View view)
        {
            // When GenLevel is null, the Level.Name child is omitted.
            if (view.GenLevel != null)
            {
                _writer.WriteElementString("Level.Name", view.GenLevel.Name);
            }

            if (view.Name != null)
            {
                _writer.WriteElementString("ViewName", view.Name);
            }

            // ViewType is written unconditionally as its enum name.
            _writer.WriteElementString("ViewType", view.ViewType.ToString());
        }
    }
}
