/*
 * Contract for a module's drawing and for moving element data between two hosts. Ref and out
 * parameters return mapping data, an object ID and facts about the element to the caller.
 */
using System.Collections.Generic;

namespace REX.API
{
	/// <summary>
	/// A module's drawing and transfer between the hosts; the methods returning lists return the messages.
	/// </summary>
	public interface IDraw
	{
		int CompareReinforcement(REXElementData ElementData, REXElementData ElementDataCmp);
		/// <summary>
		/// ObjectID is passed by ref so the implementation can return an ID to the caller.
		/// </summary>
		List<string> Draw(List<object> Element, bool Progress, object MappingData, ref string ObjectID);
		REXElementData GetElementData(object element, ref object MappingData);
		/// <summary>
		/// Besides the element data, returns the name, mark, reinforcement volume, whether
		/// reinforcement and module data exist, the levels and the material through out parameters.
		/// </summary>
		REXElementData GetExtendedElementData(object element, ref object MappingData, out string Name, out string Mark, out double ReinforcementVolume, out bool ReinforcementExist, out bool REXDataExist, out List<object> Levels, out object Material);
		List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool Progress, object RobotRcElement);
		List<string> Robot2Revit(List<object> Elements, object MappingSettings, bool Progress, object RobotRcElement);
		bool SetBoxModel(object BoxModel);
	}
}
