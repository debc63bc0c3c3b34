/*
 * Dumps every Family through DumpTemplate under "Family_" plus its escaped name, with the family
 * flags after the common element data. Families whose names differ only in non-alphanumeric
 * characters share a tag.
 */
using System.Xml;

using RFamily = Autodesk.Revit.DB.Family;
using RElement = Autodesk.Revit.DB.Element;

namespace DRevitTestDump.Dumpers
{
	internal class DumperFamilies : DumperBase
	{
		internal override void Dump()
		{
			DumpTemplate((element) => { return element is RFamily; }, "Family", (element) => { DumpFamilyData(element as RFamily); }, (element) => { return EscapeToTagName(element.Name); });
		}

		private void DumpFamilyData(RFamily family)
		{
			DumpFamilyData(_writer, family);
		}

		/// <summary>
		/// Static, so any writer can reuse it; curtain panel spacing and tile pattern are written
		/// only for curtain panel families, before the three flags.
		/// </summary>
		static internal void DumpFamilyData(XmlWriter writer, RFamily family)
		{
			if(family.IsCurtainPanelFamily)
			{
				writer.WriteElementString("CurtainPanelHorizontalSpacing", family.CurtainPanelHorizontalSpacing.ToString());
				writer.WriteElementString("CurtainPanelTilePattern", family.CurtainPanelTilePattern.ToString());
				writer.WriteElementString("CurtainPanelVerticalSpacing", family.CurtainPanelVerticalSpacing.ToString());
			}
			
			writer.WriteElementString("IsConceptualMassFamily", family.IsConceptualMassFamily.ToString());
			writer.WriteElementString("IsCurtainPanelFamily", family.IsCurtainPanelFamily.ToString());
			writer.WriteElementString("IsInPlace", family.IsInPlace.ToString());
        }
    }
}
