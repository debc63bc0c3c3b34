using REX.AddStiffColumn_01.Resources.Strings;
using REX.STEEL_CONNECTION;
using REX.STEEL_CONNECTION.REVIT;
using REXC = REX.STEEL_CONNECTION.Controls;
using REXF = REX.STEEL_CONNECTION.Forms;
using REX.STEEL_CONNECTION.My.Resources;
namespace REX.AddStiffColumn_01.REVIT
{
}
