/*
 * These are plain tallies that start at zero, one per role, filled by
 * SteelElementList.CountElementType.
 */
namespace DM2008Steel.DM2008SteelElement
{
    /// <summary>How many members the list holds of each seismic role.</summary>
    public class SteelElementStatistics
    {
        /// <summary>
        /// Each field counts the members with the matching DM2008SteelElementType.
        /// </summary>
        public int CountMRFPrimaryBeams;
        public int CountMRFSecondaryBeams;
        public int CountMRFColumns;
        public int CountXConcentricBracings;
        public int CountDiagonalConcentricBracing;
        public int CountVConcentricBracings;
        public int CountConcentricBracingBeams;
        public int CountVConcentricBracingBeams;
        public int CountConcentricBracingColumns;
        public int CountHorizontalLinks;
        public int CountVerticalLinks;
        public int CountEccentricBracingsBeams;
        public int CountEccentricBracingsColumns;
        public int CountEccentricBracingsDiagonals;
    }
}
