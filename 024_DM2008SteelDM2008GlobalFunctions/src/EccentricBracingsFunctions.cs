/*
 * Translates the kind of an eccentric-bracing member into the matching steel element type used
 * across the module.
 */
using DM2008Steel.DM2008GlobalFunctions;
using static DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class EccentricBracingsFunctions
    {
        

        /// <summary>
        /// BEAM maps to ECCENTRIC_BRACINGS_BEAMS and COLUMN maps to ECCENTRIC_BRACINGS_COLUMNS.
        /// Every other value, including values not named in the enum, falls to
        /// ECCENTRIC_BRACINGS_DIAGONALS.
        /// </summary>
        public static DM2008GlobalCostants.DM2008SteelElementType BracingTypeToSteelElementType(EccentricBracingElementType bracingElementType)
        {
            switch (bracingElementType)
            {
                case EccentricBracingElementType.BEAM:
                    {
                        return ECCENTRIC_BRACINGS_BEAMS;
                    }
                case EccentricBracingElementType.COLUMN:
                    {
                        return ECCENTRIC_BRACINGS_COLUMNS;
                    }
                default:
                    {
                        return ECCENTRIC_BRACINGS_DIAGONALS;
                    }
            }
        }
    }
}
