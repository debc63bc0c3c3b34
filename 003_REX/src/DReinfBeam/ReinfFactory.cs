using System.Collections.Generic;
using REX.API;


namespace REX.DReinfBeam
{
  interface ReinfFactory
  {
    void OnCreate();

    bool OnDataLoaded(bool Result);

    void OnSetDialogs();

    void OnRun();

    bool OnClear();

    void OnDataBack();

    void OnClose();
  }

  interface ReinfFactoryAPI
  {
    bool Compare(REXElementData objElem1, REXElementData objElem2);

    /// <summary>
    /// Types implementing the drawing interface must also supply the overload taking a ref mapping
    /// object.
    /// </summary>
    REXElementData GetElementData(object objElem);

    bool IsOwner(object objElem);

    /// <summary>
    /// An argument whose static type is List&lt;object&gt; picks this overload; the same list typed
    /// as object picks the single-object one.
    /// </summary>
    bool IsOwner(List<object> objElem);

    /// <summary>
    /// Executes the reinforcement calculation for one element
    /// </summary>
    List<string> Execute(object objElem, string template);

    /// <summary>
    /// Executes the reinforcement calculation for the set of elements
    /// </summary>
    List<string> Execute(List<object> objElem, string template, bool Progress);

    bool IsValidTemplate(REXElementData objElem, string template);
  }

  interface ReinfFactoryDrawingAPI: ReinfFactoryAPI
  {
    bool CompareReinforcement(REXElementData objElem1, REXElementData objElem2);
    /// <summary>
    /// Gets the extended element informations
    /// </summary>
    REXElementData GetElementData(object objElem, ref object objMappingData);

    /// <summary>
    /// As with any out parameter, every out value must be assigned before the method returns.
    /// </summary>
    REXElementData GetExtendedElementData(object objElem, ref object objMappingData, out string Name, out string Mark, 
      out double ReinforcementVolume, out bool ReinforcementExist,
      out bool REXDataExist, out List<object> Levels, out object Material);
    /// <summary>
    /// Draws the reinforcement for the set of elements
    /// </summary>
    List<string> Draw(List<object> objElem, bool Progress, object objMappingData, ref string ObjectID);
    /// <summary>
    /// The mapping settings and the Robot element pass as object, so their types are not checked at
    /// compile time.
    /// </summary>
    List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool Progress, object RobotRcElement);
    List<string> Robot2Revit(List<object> Elements, object MappingSettings, bool Progress, object RobotRcElement);

    bool SetBoxModel(object BoxModel);
  }
}
