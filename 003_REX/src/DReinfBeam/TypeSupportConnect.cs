namespace REX.DReinfBeam;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Structure;

/// <summary>
/// Rule for displaying supports on the reinforcement
/// </summary>
public enum TypeSupportConnect
{
    /// <summary>
    /// Doesnt exits so far
    /// </summary>
    NULL,

    /// <summary>
    /// Connect the objects which are not in the normal distance - then there is the opening, door hole etc.
    /// </summary>
    DOWN_JOINT,

    /// <summary>
    /// No effecto so far.... 
    /// For additional bar divided to define why the bar is continuing over more supports
    /// </summary>
    DOWN_SEPERATE,

    /// <summary>
    /// Equal to DOWN_JOINT but for up bars
    /// </summary>
    CENTER_JOINT = 4,

    /// <summary>
    /// Equal to DOWN_SEPARATE but for up bars
    /// </summary>
    CENTER_SEPRATE = 8,

    /// <summary>
    /// Equal to DOWN_JOINT but for up bars
    /// </summary>
    UP_JOINT = 16,

    /// <summary>
    /// Equal to DOWN_SEPARATE but for up bars
    /// </summary>
    UP_SEPERATE = 32,

    /// <summary>
    /// Next free bit after 32, keeping every member a distinct bit. REXTypeSupportConnect stops at
    /// 32, so this value has no counterpart there.
    /// </summary>
    DOWN_INCLUDE = 64,
};
