/*
 * Writes each WallType through DumpTemplate, tagged by its escaped name, with its kind written as
 * the enum name and its width as text.
 */
using Autodesk.Revit.DB;

namespace DRevitTestDump.Dumpers
{
    class DumperWallTypes : DumperBase
    {
        internal override void Dump()
        {
            DumpTemplate(
               (element) => { return element is WallType; },
               "WallType",
               (element) => { DumpWallTypeData((WallType)element); },
               (element) => { return EscapeToTagName(element.Name); }
            );
        }

        /// <summary>
        /// Dump WallType-specific data.
        /// </summary>
        /// <param name="wallType">The wallType to dump.</param>
        private void DumpWallTypeData(WallType wallType)
        {
            _writer.WriteElementString("Kind", wallType.Kind.ToString());
            // Width goes through ToString, which uses the current culture's number formatting.
            _writer.WriteElementString("Width", wallType.Width.ToString());
        }
    }
}
