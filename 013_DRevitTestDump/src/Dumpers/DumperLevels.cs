using Autodesk.Revit.DB;

namespace DRevitTestDump.Dumpers
{
    /// <summary>
    /// Writes each level, tagged by its escaped name.
    /// </summary>
    class DumperLevels : DumperBase
    {
        internal override void Dump()
        {
            var collector = GetElements();
            foreach (Element element in collector)
            {
                if (element is Level)
                {
                    Level level = element as Level;
                    // The name is escaped as the other dumpers do; "Level 1" becomes "Level_1".
                    _writer.WriteStartElement("Level_" + EscapeToTagName(element.Name));
                    try
                    {
                        // Unstable mode writes only the unstable parameters instead of the full
                        // element data.
                        if (_dumpQuery.UnstableValues)
                        {
                            DumpUnstableParameters(element);
                        }
                        else
                        {
                            DumpElementData(element);
                            DumpLevelData(level);
                            DumpParameters(element, "");
                        }
                    }
                    finally
                    {
                        // Closing in finally keeps the XML balanced if a read throws.
                        _writer.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Dump level-specific data.
        /// </summary>
        /// <param name="level">The level to dump.</param>
        private void DumpLevelData(Level level)
        {
            // Both values are written with ToString, so their text follows the current culture's
            // number format.
            _writer.WriteElementString("Elevation", level.Elevation.ToString());
            _writer.WriteElementString("ProjectElevation", level.ProjectElevation.ToString());
        }
    }
}
