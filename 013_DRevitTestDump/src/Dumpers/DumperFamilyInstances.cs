/*
 * Dumps the structural family instances of the one StructuralType given to the constructor, so one
 * class serves beams, braces, columns and footings. Each match becomes a FamilyInstance_<suffix>
 * element. In stable mode it holds the common element data, the instance's structural fields, its
 * stable parameters and, when it has an analytical model, that model's stable parameters under
 * AM_Parameters. In unstable mode it holds only the unstable parameters.
 */
using REle = Autodesk.Revit.DB.Element;
using RFamilyInstance = Autodesk.Revit.DB.FamilyInstance;

namespace DRevitTestDump.Dumpers
{
	internal class DumperFamilyInstances : DumperBase
	{
		private Autodesk.Revit.DB.Structure.StructuralType _type;

		public DumperFamilyInstances(Autodesk.Revit.DB.Structure.StructuralType type)
		{
			_type = type;
		}

		internal override void Dump()
		{
			foreach(REle element in GetElements())
				if(element is RFamilyInstance && (element as RFamilyInstance).StructuralType == _type)
				{
					RFamilyInstance familyInstance = element as RFamilyInstance;
					_writer.WriteStartElement("FamilyInstance_" + GetElementIdSuffix(element));
					try
					{
						if(_dumpQuery.UnstableValues)
						{
							DumpUnstableParameters(element);
						}
						else
						{
							DumpElementData(familyInstance);
							DumpFamilyInstaceData(familyInstance);
							DumpParameters(element, "");

							// The analytical model's geometry is already in the common data; this
							// adds the model's own parameters.
							Autodesk.Revit.DB.Structure.AnalyticalModel analyticalModel = element.GetAnalyticalModel();
							if(analyticalModel != null)
								DumpParameters(analyticalModel, "AM_Parameters");
						}
					}
					finally
					{
						_writer.WriteEndElement();
					}
				}
		}

		private void DumpFamilyInstaceData(RFamilyInstance familyInstance)
		{
			_writer.WriteElementString("StructuralMaterialType", familyInstance.StructuralMaterialType.ToString());
			_writer.WriteElementString("Category.Name", familyInstance.Category.Name);
			_writer.WriteElementString("IsSlantedColumn", familyInstance.IsSlantedColumn.ToString());
			_writer.WriteElementString("StructuralType", familyInstance.StructuralType.ToString());
			_writer.WriteElementString("StructuralUsage", familyInstance.StructuralUsage.ToString());
			_writer.WriteElementString("Symbol.Name", familyInstance.Symbol.Name);
		}
	}
}
