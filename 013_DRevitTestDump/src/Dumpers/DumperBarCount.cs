/*
 * Dumper chosen for the barCount kind; its Dump gathers the document's elements and element types
 * through GetElements.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RFamilyInstance = Autodesk.Revit.DB.FamilyInstance;

namespace DRevitTestDump.Dumpers
{
    internal class DumperBarCount : DumperBase
    {
        internal override void Dump()
        {
            List<Element> allElements = GetElements();
        }
    }
}
