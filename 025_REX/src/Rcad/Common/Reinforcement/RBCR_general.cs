/*
 * Name constants for the Rcad reinforcement objects, plus AutoCAD-side enumerations. RBCR holds
 * the general key. RBCR_ATT lists attribute keys, and each value is the prefix RBCR_ATT_ followed
 * by the field's own name, so a key can be derived from the field name. The Acad namespace
 * enumerates drawable object kinds, description targets, line types and dimension text controls.
 */
namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// A single general key, kept apart from the attribute keys; because it is internal, only this
    /// assembly sees it.
    /// </summary>
    static class RBCR
    {
        internal const string GENERAL                               = "RBCR_GENERAL";
    }

    /// <summary>
    /// Internal string constants, inlined where they are used. Renaming a value therefore changes
    /// the key written and compared everywhere at once, and data stored under the old key no longer
    /// matches.
    /// </summary>
    static class RBCR_ATT
    {
        internal const string POSITIONMULTIPLIER                    = "RBCR_ATT_POSITIONMULTIPLIER";
        internal const string BOUNDARYSEGMENT                       = "RBCR_ATT_BOUNDARYSEGMENT";
        internal const string BAR_GEN                               = "RBCR_ATT_BAR_GEN";
        internal const string SHAPE_GEN                             = "RBCR_ATT_SHAPE_GEN";
        internal const string BAR_DEFPARAM                          = "RBCR_ATT_BAR_DEFPARAM";
        internal const string BOUNDARYPOINT                         = "RBCR_ATT_BOUNDARYPOINT";
        internal const string RESHAPE                               = "RBCR_ATT_RESHAPE";
        internal const string VECTOR                                = "RBCR_ATT_VECTOR";
        internal const string SHAPE_VIEWVECTOR                      = "RBCR_ATT_SHAPE_VIEWVECTOR";
        internal const string ENTITY_REPREZENTATION                 = "RBCR_ATT_ENTITY_REPREZENTATION";
        internal const string POINT                                 = "RBCR_ATT_POINT";
        internal const string DISTR_ZONE                            = "RBCR_ATT_DISTR_ZONE";
        internal const string ZONE                                  = "RBCR_ATT_ZONE";
        internal const string COVER                                 = "RBCR_ATT_COVER";
        internal const string HARDPOINTER                           = "RBCR_ATT_HARDPOINTER";
        internal const string SOFTPOINTER                           = "RBCR_ATT_SOFTPOINTER";
        internal const string BARTRACE                              = "RBCR_ATT_BARTRACE";
        internal const string BARDESC                               = "RBCR_ATT_BARDESC";
        internal const string DESCPOLARCOORD                        = "RBCR_ATT_DESCPOLARCOORD";
        internal const string SEGMENT                               = "RBCR_ATT_SEGMENT";
        internal const string BAR_TRANDATA                          = "RBCR_ATT_BAR_TRANDATA";
        internal const string BAR_SPACE                             = "RBCR_ATT_BAR_SPACE";
        internal const string POS_DATA                              = "RBCR_ATT_POS_DATA";
        internal const string TYPE                                  = "RBCR_ATT_TYPE";
        internal const string DIRECTION                             = "RBCR_ATT_DIRECTION";
        internal const string ABSTRACT_GEOMETRY                     = "RBCR_ATT_ABSTRACT_GEOMETRY";
        internal const string AG_POINTS                             = "RBCR_ATT_AG_POINTS";
        internal const string SHOWLINE                              = "RBCR_ATT_SHOWLINE";
        internal const string TABLEDRAW_LIST                        = "RBCR_ATT_TABLEDRAW_LIST";
        internal const string TABLEDRAW_POINT                       = "RBCR_ATT_TABLEDRAW_POINT";
        internal const string TABLEDRAW_BASEPOINT                   = "RBCR_ATT_TABLEDRAW_BASEPOINT";
        internal const string TABLEDRAW_COORD                       = "RBCR_ATT_TABLEDRAW_COORD";
        internal const string TABLEDRAW_OBJIDS                      = "RBCR_ATT_TABLEDRAW_OBJIDS";
        internal const string HAVEDESC                              = "RBCR_ATT_HAVEDESC";
        internal const string TABLETPOINT                           = "RBCR_ATT_TABLETPOINT";
        internal const string SEGMENT_DESCRIPTION_JIGCOORD          = "RBCR_ATT_SEGMENT_DESCRIPTION_JIGCOORD";
        internal const string DESCRIPTIONPOINT                      = "RBCR_ATT_DESCRIPTIONPOINT";
        /// <summary>
        /// The DEFAULT variant is its own key, separate from ENTITY_REPREZENTATION, so both can be
        /// stored side by side.
        /// </summary>
        internal const string ENTITY_REPREZENTATION_DEFAULT         = "RBCR_ATT_ENTITY_REPREZENTATION_DEFAULT";
        internal const string ELEMENT                               = "RBCR_ATT_ELEMENT";
        internal const string SHAPE_SEGMENT                         = "RBCR_ATT_SHAPE_SEGMENT";
        internal const string LCS                                   = "RBCR_ATT_LCS";
        internal const string REAL_GEOMETRY                         = "RBCR_ATT_REAL_GEOMETRY";
        internal const string RG_SEGMENT                            = "RBCR_ATT_RG_SEGMENT";
        internal const string COLUMN                                = "RBCR_ATT_COLUMN";
        internal const string BEAM                                  = "RBCR_ATT_BEAM";
    }
}

namespace Rcad.Common.Acad
{
    /// <summary>
    /// Kinds of drawable objects, numbered from zero in declaration order, so inserting a member
    /// renumbers every later one.
    /// </summary>
    public enum EAcadObjectType
    {
        POLYLINE,
        CIRCLE,
        HATCH,
        TEXT,
        DIMALIGNED,
        SYMMETRICALAXIS,
        LEVEL,
        SECTIONMARK,
        SECTIONDESCRIPTION,
        STEELPROFILESECTION,
        STEELPROFILESECTIONMARK,
        STEELPROFILESECTIONDESCRIPTION,
        STEELPROFILEVIEW,
        STEELPROFILEDESCRIPTION
    }

    /// <summary>
    /// Targets a description can be attached to: bars, round bars, distributions and steel
    /// sections, numbered from zero.
    /// </summary>
    public enum EDescObj
    {
        BAR,
        ROUNDBAR,
        POINTDISTRIBUTION,
        VIEWDISTRIBUTION,
        VERTICALDISTRIBUTION,
        STEELSECTION
    }

    /// <summary>
    /// The first three names spell standard AutoCAD linetypes, and ByLayer keeps its mixed case, so
    /// ToString yields those names.
    /// </summary>
    public enum ELineType
    {
        CONTINUOUS,
        ACAD_ISO10W100,
        ACAD_ISO03W100,
        ByLayer
    }

    /// <summary>
    /// Dimension text controls starting at 1, so zero matches neither a new line nor a space.
    /// </summary>
    public enum EDimCtrl
    {
        NEWLINE = 1,
        SPACE = 2
    }
}
