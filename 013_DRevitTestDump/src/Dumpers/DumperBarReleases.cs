/*
 * Writes end releases for the bars picked by the query's BarsNumbers. Each family instance among
 * the document's elements and element types whose RM User Number is in that list gets an
 * element_<number> element. That element holds the four beam-end release and hinge parameters,
 * sorted by name. When nothing matches, a single error element names the requested numbers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Autodesk.Revit.DB.Structure;
using RFamilyInstance = Autodesk.Revit.DB.FamilyInstance;

namespace DRevitTestDump.Dumpers
{
	internal class DumperBarReleases : DumperBase
	{
		internal override void Dump()
		{
			List<Autodesk.Revit.DB.Element> allElementsInDoc = GetElements();

            int foundElementsCount = 0;

            foreach (Autodesk.Revit.DB.Element element in allElementsInDoc)
			{
                if (element is RFamilyInstance)
				{
                    RFamilyInstance familyInstance = element as RFamilyInstance;

                    int number = GetElementRobotUserNumber(familyInstance);
                    // An empty BarsNumbers matches nothing, and two instances with the same number
                    // are both written under the same tag.
                    if (_dumpQuery.BarsNumbers.Contains(number))
                    {
                        ++foundElementsCount;

                        _writer.WriteStartElement("element_" + number.ToString());
                        try
                        {
                            DumpReleases(_writer, familyInstance);
                        }
                        finally
                        {
                            _writer.WriteEndElement();
                        }
                    }
				}
			}

            // E.g. barsNumbers "3 7" with no match writes "no elements found with Robot User
            // Number in set {3, 7}".
            if(foundElementsCount == 0)
                _writer.WriteElementString("error", "no elements found with Robot User Number in set {" + string.Join(", ", _dumpQuery.BarsNumbers) + "}");
        }

		private void DumpReleases(XmlWriter writer, Autodesk.Revit.DB.Element element)
		{
			DumpParameters(element, new List<Autodesk.Revit.DB.BuiltInParameter>() {
				Autodesk.Revit.DB.BuiltInParameter.STRUCTURAL_BEAM_END0_RELEASE_CUT,
				Autodesk.Revit.DB.BuiltInParameter.STRUCTURAL_BEAM_END1_RELEASE_CUT,
				Autodesk.Revit.DB.BuiltInParameter.STRUCTURAL_BEAM_END0_HING,
				Autodesk.Revit.DB.BuiltInParameter.STRUCTURAL_BEAM_END1_HING
			});
		}
	}
}
