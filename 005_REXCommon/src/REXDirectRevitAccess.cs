using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace REX.Common
{
	/// <summary>
	/// Fills a module's context from the CAD host's command, as a command start does: the host
	/// product, its command data, the selected elements, the message and the document's unit system.
	/// </summary>
	public class REXDirectRevitAccess
	{
		public void PresetContext(ref ExternalCommandData CommandData, ref string Message, ref ElementSet Elements, ref REXContext Context)
		{
			Context.Product.Type = REXInterfaceType.RevitNative;
			Context.Product.Objects["ExternalCommandData"] = CommandData;
			Context.Product.Objects["Elements"] = Elements;
			Context.Product.Data["Message"] = Message;
			Context.Control.UnitsSystem = CommandData.Application.ActiveUIDocument.Document.DisplayUnitSystem == DisplayUnit.METRIC
				? REXUnitsSystemType.METRIC : REXUnitsSystemType.IMPERIAL;
		}
	}
}
