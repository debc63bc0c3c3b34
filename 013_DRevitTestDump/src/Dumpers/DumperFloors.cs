/*
 * Writes every Floor in the collected elements as an element tagged by its id suffix. In
 * unstable-values mode only the unstable parameters are written. Otherwise it writes, in this
 * order, the common element data, the floor type name, the structural analysis usage when an
 * analytical model exists, and the parameters.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace DRevitTestDump.Dumpers
{
    class DumperFloors : DumperBase
    {
        internal override void Dump()
        {
            var collector = GetElements();
            foreach (Element element in collector)
            {
                if (element is Floor)
                {
                    Floor floor = element as Floor;
                    _writer.WriteStartElement("Floor_" + GetElementIdSuffix(element));
                    // The finally closes the floor's tag even when a dump call throws, which keeps
                    // the XML nesting balanced.
                    try
                    {
                        if (_dumpQuery.UnstableValues)
                        {
                            DumpUnstableParameters(element);
                        }
                        else
                        {
                            DumpElementData(element);
                            DumpFloorData(floor);
                            DumpParameters(element, "");
                        }
                    }
                    finally
                    {
                        _writer.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Dump Floor-specific data.
        /// </summary>
        /// <param name="floor">The floor to dump.</param>
        private void DumpFloorData(Floor floor)
        {
            _writer.WriteElementString("FloorType.Name", floor.FloorType.Name);
            AnalyticalModel analyticalModel = floor.GetAnalyticalModel();
            // Floors with no analytical model get no StructuralUsage child.
            if (analyticalModel != null)
            {
                AnalyzeAs analyzeAs = analyticalModel.GetAnalyzeAs();
                _writer.WriteElementString("StructuralUsage", analyzeAs.ToString());
            }
        }
    }
}
