/*
 * String constants naming the XML elements and attributes for families, rebars, language, unit
 * system and descriptions, so every reader compares against the same spelling.
 */
namespace REX.Common.Robot.Design
{
  struct XMLTags
  {
    public const string FAMILIES = "families";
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
