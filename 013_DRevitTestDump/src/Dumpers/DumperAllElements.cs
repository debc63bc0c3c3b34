/*
 * Writes the family instances and boundary conditions found among the document's elements and
 * element types and skips every other element. A family instance is tagged with its RM User Number
 * and holds its name, category, runtime type, structural material, location and stable parameters.
 * A boundary condition is tagged with its Revit id and gets the same header without material or
 * parameters.
 */
using System;
using System.Collections.Generic;

using RObject = Autodesk.Revit.DB.Element;
using RFamilyInstance = Autodesk.Revit.DB.FamilyInstance;
using RBoundaryCondition = Autodesk.Revit.DB.Structure.BoundaryConditions;
using RBuiltInParameter = Autodesk.Revit.DB.BuiltInParameter;
using RDoor = Autodesk.Revit.DB.Architecture.Door;
using RFloor = Autodesk.Revit.DB.Floor;

namespace DRevitTestDump.Dumpers
{
	internal class DumperAllElements : DumperBase
	{
		internal override void Dump()
		{
			List<RObject> robjects = GetElements();

			foreach(RObject robject in robjects)
            {
				if(robject is RFamilyInstance )
				{
					var familyInstance = robject as RFamilyInstance;
					// Instances without an RM User Number all get the tag "FamilyInstance_-1", so
					// several elements can share it.
					_writer.WriteStartElement("FamilyInstance_" + GetElementRobotUserNumber(robject));
					try
					{
						_writer.WriteElementString("Name", robject.Name);
						_writer.WriteElementString("Category", robject.Category == null ? "" : robject.Category.Name);
						_writer.WriteElementString("Type", robject.GetType().ToString());
						_writer.WriteElementString("StructuralMaterialType", familyInstance.StructuralMaterialType.ToString());
						DumpLocation("Location", familyInstance.Location);
						// The empty tag name puts the parameters under "Parameters", with the
						// unstable names left out.
						DumpParameters(robject, "");
                    }
					finally
					{
						_writer.WriteEndElement();
					}
				}
				else if(robject is RBoundaryCondition)
				{
					var boundaryCondition = robject as RBoundaryCondition;
					_writer.WriteStartElement("BoundaryConditions_" + robject.Id.IntegerValue.ToString());
					try
					{
						_writer.WriteElementString("Name", robject.Name);
						_writer.WriteElementString("Category", robject.Category == null ? "" : robject.Category.Name);
						_writer.WriteElementString("Type", robject.GetType().ToString());
						DumpLocation("Location", boundaryCondition.Location);
					}
					finally
					{
						_writer.WriteEndElement();
					}
				}
            }
        }
    }
}
