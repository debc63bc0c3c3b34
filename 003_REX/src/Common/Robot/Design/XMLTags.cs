using Autodesk.Revit.DB;


namespace REX.Common.Robot.Design
{
  /// <summary>
  /// Basic strucutre contains different elements names in the specified language. 
  /// Used for reading other file formats like customization files *.CUW
  /// </summary>
  struct XMLTags
  {
    public const string FAMILIES = "families";
    /// <summary>
    /// The value is the element name text itself, so this spelling must stay; consts are also
    /// compiled into callers.
    /// </summary>
    public const string FAMILLY = "familly";
    public const string REBAR = "rebar";
    public const string LANGUAGE = "language";

    public const string UNITSYSTEM = "unitsystem";
    public const string ANAME = "name";
    public const string METRIC = "metric";
    public const string IMPERIAL = "imperial";

    public const string ADESCRIPTION = "description";
  }
}
