/*
 * Writes every Wall in the collected elements as an element tagged by its id suffix. In
 * unstable-values mode only unstable parameters are written. Otherwise it writes the common
 * element data, the wall's type name, width, orientation and structural usage, then its
 * parameters.
 */
using Autodesk.Revit.DB;

namespace DRevitTestDump.Dumpers
{
    class DumperWalls : DumperBase
    {
        internal override void Dump()
        {
            var collector = GetElements();
            foreach (Element element in collector)
            {
                if (element is Wall)
                {
                    Wall wall = element as Wall;
                    _writer.WriteStartElement("Wall_" + GetElementIdSuffix(element));
                    try
                    {
                        if (_dumpQuery.UnstableValues)
                        {
                            DumpUnstableParameters(element);
                            // The continue skips the stable data, yet the finally still closes the
                            // wall's tag before the next element.
                            continue;
                        }
                        DumpElementData(element);
                        DumpWallData(wall);
                        DumpParameters(element, "");
                    }
                    finally
                    {
                        _writer.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Dump Wall-specific data.
        /// </summary>
        /// <param name="wall">The wall to dump.</param>
        private void DumpWallData(Wall wall)
        {
            _writer.WriteElementString("WallType.Name", wall.WallType.Name);
            _writer.WriteElementString("Width", wall.Width.ToString());
            // Orientation is a direction vector, written through DumpPoint like a point.
            DumpPoint("Orientation", wall.Orientation);
            _writer.WriteElementString("StructuralUsage", wall.StructuralUsage.ToString());
        }
    }
}
