using System.Xml.Serialization;
using REX.STEEL_CONNECTION;
using REX.STEEL_CONNECTION.REVIT;
using REX.AddStiffColumn_01.Resources.Strings;
namespace REX.AddStiffColumn_01.REVIT
{
}
