/*
 * Enumerations for the concrete reinforcement code: error kinds, element kinds, support placement,
 * spiral turning direction, cover kinds, hook orientation and rebar curve type.
 */
namespace REX.Common.Revit.Concrete
{
    enum REXError
    {
        OTHER = 0,
        SPAN_NOT_EXIST = 1,
        DIFFERENT_SECT = 2,
        SHAPE_NOT_EXIST = 3,
        BARS_NOT_EXIST = 4,
        HOOKS_NOT_EXIST = 5
    }

    enum REXObjectType
    {
        NULL = 0,
        OTHER = 1,
        BEAM = 2,
        COLUMN = 3,
        FOOTING = 4,
        CONT_FOOTING = 5,
        WALL = 6,
        PILE = 7,
        PILE_CAP = 8,
        OPENING = 9,
        FLOOR = 10,
        RETAINING_WALL = 11,
        PARAPET = 12
    }

    /// <summary>
    /// Nonzero values here are distinct bits, as in REXTypeCover and REXTypeSupportConnect, so they
    /// can be combined with bitwise OR; NULL, zero, means nothing is set.
    /// </summary>
    enum REXPlaceSupport
    {
        NULL = 0,
        CENTER = 1,
        DOWN = 2,
        UP = 4
    }

    enum REXTurnAngleOrient
    {
        Lefthand = 0,
        Righthand = 1
    }

    enum REXTypeCover
    {
        NULL = 0,
        COVER = 1,
        COVER_OTHER = 2,
        COVER_BOTTOM = 4,
        COVER_TOP = 8,
        COVER_EXTERIOR = 16,
        COVER_INTERIOR = 32
    }

    enum REXTypeHookOrient
    {
        Orient0 = 0,
        Orient1 = 1,
        Orient2 = 2,
        Orient3 = 3,
        /// <summary>
        /// Left and Right are aliases equal to Orient0 and Orient2, so comparisons cannot tell them
        /// apart.
        /// </summary>
        Left = Orient0,
        Right = Orient2
    }

    enum REXTypeRebar
    {
        isLine = 0,
        isCirc = 1,
        isSpiral = 2
    }

    enum REXTypeSupport
    {
        NULL = 0,
        CENTER = 1,
        DOWN = 2,
        UP = 4,
        DOWN_UP = 8
    }

    enum REXTypeSupportConnect
    {
        NULL = 0,
        DOWN_JOINT = 1,
        DOWN_SEPERATE = 2,
        CENTER_JOINT = 4,
        CENTER_SEPRATE = 8,
        UP_JOINT = 16,
        UP_SEPERATE = 32
    }
}
