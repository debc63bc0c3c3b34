/*
 * Writes each element or element type in the structural connections category as a
 * Connection_<suffix> element. Unstable mode writes only its unstable parameters; otherwise the
 * common element data comes first, followed by its stable parameters.
 */
using REle = Autodesk.Revit.DB.Element;

namespace DRevitTestDump.Dumpers
{
	internal class DumperConnections : DumperBase
	{
		internal override void Dump()
		{
			foreach(REle element in GetElements())
				if(element.Category != null && element.Category.Id != null && element.Category.Id.IntegerValue == (int)Autodesk.Revit.DB.BuiltInCategory.OST_StructConnections)
				{
					_writer.WriteStartElement("Connection_" + GetElementIdSuffix(element));
					try
					{
						if(_dumpQuery.UnstableValues)
						{
							DumpUnstableParameters(element);
						}
						else
						{
							DumpElementData(element);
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
}
