/*
 * Declares two plain enums: kinds of stored value, and parameter groups including Invalid.
 */
namespace REX.Common.Revit.Concrete
{
  using System;
  using Autodesk.Revit.DB;
  using REX.Common.Revit.Parameters;

  public enum eStorageType
  {
    None,
    Integer,
    Double,
    String,
    ElementId
  }

  public enum eParameterGroup
  {
    Geometry,
    Construction,
    Invalid
  }
}
