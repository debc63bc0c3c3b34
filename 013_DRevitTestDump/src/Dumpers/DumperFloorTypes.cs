/*
 * Writes each FloorType element through DumpTemplate, tagged by its escaped name, with one extra
 * child recording whether the type is a foundation slab.
 */
using Autodesk.Revit.DB;

namespace DRevitTestDump.Dumpers
{
    class DumperFloorTypes : DumperBase
    {
        internal override void Dump()
        {
            DumpTemplate(
               (element) => { return element is FloorType; },
               "FloorType",
               (element) => { DumpFloorTypeData((FloorType)element); },
                (element) => { return EscapeToTagName(element.Name); }
            );
        }

        /// <summary>
        /// Dump FloorType-specific data.
        /// </summary>
        /// <param name="floorType">The floorType to dump.</param>
        private void DumpFloorTypeData(FloorType floorType)
        {
            // The boolean is written through ToString, so the value reads True or False.
            _writer.WriteElementString("IsFoundationSlab", floorType.IsFoundationSlab.ToString());
        }
    }
}
