/*
 * Writes every FamilySymbol in the document through the shared DumpTemplate routine. It passes
 * DumpTemplate a type test, the "FamilySymbol" label, a data callback and a tag-name callback
 * built from the escaped element name. The data callback nests a Family element that holds the
 * owning family's element data, its family-specific data and its parameters.
 */
using Autodesk.Revit.DB;

namespace DRevitTestDump.Dumpers
{
    /// <summary>
    /// Dumps the FamilySymbols in a document.
    /// </summary>
    class DumperFamilySymbols : DumperBase
    {
        internal override void Dump()
        {
            DumpTemplate(
               (element) => { return element is FamilySymbol; },
               "FamilySymbol",
               (element) => { DumpFamilySymbolData((FamilySymbol)element); },
               (element) => { return EscapeToTagName(element.Name); }
            );
        }

        /// <summary>
        /// Dump FamilySymbol-specific data.
        /// </summary>
        /// <param name="familySymbol">The familySymbol to dump.</param>
        private void DumpFamilySymbolData(FamilySymbol familySymbol)
        {
            _writer.WriteStartElement("Family");
            // The finally closes the Family element even when one of the dump calls throws, so the
            // writer's start and end tags stay paired.
            try
            {
                // A symbol without a Family still gets a Family element, but it is empty.
                if (familySymbol.Family != null)
                {
                    DumpElementData(familySymbol.Family);
                    DumperFamilies.DumpFamilyData(_writer, familySymbol.Family);
                    DumpParameters(familySymbol.Family, "");
                }
            }
            finally
            {
                _writer.WriteEndElement();
            }
        }
    }
}
