/*
 * Writes each Grid through DumpTemplate, tagged by its escaped name, adding the grid's curve and
 * the name of its type element.
 */
using Autodesk.Revit.DB;

namespace DRevitTestDump.Dumpers
{
    class DumperGrids : DumperBase
    {
        internal override void Dump()
        {
            DumpTemplate(
               (element) => { return element is Grid; },
               "Grid",
               (element) => { DumpGridData((Grid)element); },
               (element) => { return EscapeToTagName(element.Name); }
            );
        }

        /// <summary>
        /// Dump Grid-specific data.
        /// </summary>
        /// <param name="grid">The grid to dump.</param>
        private void DumpGridData(Grid grid)
        {
            DumpCurve("Curve", grid.Curve);
            // The type is looked up through the document by type id; when no element comes back,
            // GridType.Name is left out rather than failing.
            Element type = grid.Document.GetElement(grid.GetTypeId());
            if (type != null)
            {
                string typeName = type.Name;
                _writer.WriteElementString("GridType.Name", typeName);
            }
        }
    }
}
