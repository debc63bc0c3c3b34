/*
 * Writes each Material through DumpTemplate, tagged by its escaped name, with its colour written
 * by DumpColor and its transparency as text.
 */
using Autodesk.Revit.DB;

namespace DRevitTestDump.Dumpers
{
    class DumperMaterials : DumperBase
    {
        internal override void Dump()
        {
            DumpTemplate(
               (element) => { return element is Material; },
               "Material",
               (element) => { DumpMaterialData((Material)element); },
               (element) => { return EscapeToTagName(element.Name); }
            );
        }

        /// <summary>
        /// Dump Material-specific data.
        /// </summary>
        /// <param name="material">The material to dump.</param>
        private void DumpMaterialData(Material material)
        {
            DumpColor("Color", material.Color);
            // Transparency is written as its plain number via ToString.
            _writer.WriteElementString("Transparency", material.Transparency.ToString());
        }
    }
}
