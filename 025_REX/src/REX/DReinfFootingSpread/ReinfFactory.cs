/*
 * Interfaces for the spread footing module. ReinfFactory exposes the column and footing shape
 * kinds and lifecycle callbacks. ReinfFactoryDrawingAPI extends ReinfFactoryAPI with reading and
 * comparing element data, drawing, and transfer between Revit and Robot, and its transfer and draw
 * methods return lists of strings.
 */
using System.Collections.Generic;
using REX.API;

namespace REX.DReinfFootingSpread
{
  interface ReinfFactory
  {
    TypeColumn OnTypeColumn { get; }
    TypeFooting OnTypeFooting { get; }

    void OnCreate();
    bool OnDataLoaded(bool Result);
    void OnSetDialogs();
    void OnRun();
    bool OnClear();
    void OnDataBack();
    void OnClose();
  }

  interface ReinfFactoryDrawingAPI : ReinfFactoryAPI
  {
    bool CompareReinforcement(REXElementData objElem1, REXElementData objElem2);
    REXElementData GetElementData(object objElem, ref object objMappingData);
    /// <summary>
    /// Besides the element data, returns name, mark, volume, existence flags, levels and material
    /// through out parameters, which every implementation must assign.
    /// </summary>
    REXElementData GetExtendedElementData(object objElem, ref object objMappingData, out string Name, out string Mark, out double ReinforcementVolume, out bool ReinforcementExist, out bool REXDataExist, out List<object> Levels, out object Material);
    List<string> Draw(List<object> objElem, bool Progress, object objMappingData, ref string ObjectID);
    List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool Progress, object RobotRcElement);
    List<string> Robot2Revit(List<object> Elements, object objMappingData, bool Progress, object RobotRcElement);
    bool SetBoxModel(object BoxModel);
  }
}
