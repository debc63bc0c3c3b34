/*
 * Keeps the seismic steel members that the project stores and writes them back. The constructor
 * gets the stored bar numbers from a DM2008RobotSchema, skips bars the project no longer holds,
 * and reads each bar's "Type" parameter to build a SteelElement with that role. SaveToRobot writes
 * each member's role, then the list of member numbers, through the same schema. The lookup and
 * removal methods match members by bar number, and CountElementType totals the members of each
 * role into a SteelElementStatistics.
 */
using System.Collections.Generic;
using System.Globalization;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalCostants;
using RobotOM;

namespace DM2008Steel.DM2008SteelElement
{
    /// <summary>
    /// The seismic steel members of the analysis host's project, in the order they were defined,
    /// each bar once. The list is read from the project (DM2008RobotSchema) and written back there.
    /// </summary>
    public class SteelElementList : List<SteelElement>
    {
        /// <summary>
        /// This schema is made once by the constructor, and SaveToRobot writes through it, so the
        /// reads and writes go to the same project.
        /// </summary>
        private readonly DM2008RobotSchema schema;

        /// <summary>Reads the members stored in the project; bars the project no longer holds are dropped.</summary>
        public SteelElementList(RobotApplication robotApp, IREXProgress progress)
        {
            schema = new DM2008RobotSchema(robotApp);
            List<int> numbers = schema.GetMembers();
            // Progress is optional and null skips the reporting. There is one step per stored
            // number, so skipped bars still advance it.
            if (progress != null)
                progress.Steps = numbers.Count;
            for (int i = 0; i < numbers.Count; i++)
            {
                if (progress != null)
                    progress.Step();
                // Exist returns 0 for a missing bar. A skipped number is left out of the list, so
                // the next SaveToRobot no longer writes it.
                if (robotApp.Project.Structure.Bars.Exist(numbers[i]) == 0)
                    continue;
                string type = "";
                // The role is stored as the enum's integer in invariant culture, the form
                // SteelElement.SaveToRobot writes; for example, "3" becomes the role whose value
                // is 3.
                schema.GetElementParameterValue(numbers[i], "Type", ref type);
                Add(new SteelElement(robotApp, numbers[i], (DM2008SteelElementType)int.Parse(type, CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>Writes the members and their roles to the project.</summary>
        public void SaveToRobot()
        {
            List<int> numbers = new List<int>();
            foreach (SteelElement element in this)
            {
                // Each member's role is written first, and the numbers are gathered in list order,
                // so a later read rebuilds the members in the same order.
                element.SaveToRobot(schema);
                numbers.Add(element.elementNumber);
            }
            schema.SetMembers(numbers);
        }

        public bool AlreadyContainsBar(int barNumber)
        {
            return GetSteelElementIndex(barNumber) >= 0;
        }

        /// <summary>The index of the bar's member; -1 when the bar is no member.</summary>
        public int GetSteelElementIndex(int barNumber)
        {
            // This matches on elementNumber and returns the first such member.
            return FindIndex(e => e.elementNumber == barNumber);
        }

        public void RemoveElements(List<int> barNumbers)
        {
            // Numbers with no member are ignored, and an empty list removes nothing.
            RemoveAll(e => barNumbers.Contains(e.elementNumber));
        }

        /// <summary>Counts the members of each role.</summary>
        public SteelElementStatistics CountElementType(IREXProgress progress)
        {
            SteelElementStatistics statistics = new SteelElementStatistics();
            if (progress != null)
                progress.Steps = Count;
            for (int i = 0; i < Count; i++)
            {
                if (progress != null)
                    progress.Step();
                // A role with no case below adds to no counter, so the counters can sum to less
                // than Count.
                switch (this[i].dm2008ElementType)
                {
                    case DM2008SteelElementType.MRF_PRIMARY_BEAM: statistics.CountMRFPrimaryBeams++; break;
                    case DM2008SteelElementType.MRF_SECONDARY_BEAM: statistics.CountMRFSecondaryBeams++; break;
                    case DM2008SteelElementType.MRF_COLUMN: statistics.CountMRFColumns++; break;
                    case DM2008SteelElementType.X_CONCENTRIC_BRACINGS: statistics.CountXConcentricBracings++; break;
                    case DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS: statistics.CountDiagonalConcentricBracing++; break;
                    case DM2008SteelElementType.V_CONCENTRIC_BRACINGS: statistics.CountVConcentricBracings++; break;
                    case DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS: statistics.CountConcentricBracingBeams++; break;
                    case DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS: statistics.CountVConcentricBracingBeams++; break;
                    case DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS: statistics.CountConcentricBracingColumns++; break;
                    case DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS: statistics.CountHorizontalLinks++; break;
                    case DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS: statistics.CountVerticalLinks++; break;
                    case DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS: statistics.CountEccentricBracingsBeams++; break;
                    case DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS: statistics.CountEccentricBracingsColumns++; break;
                    case DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS: statistics.CountEccentricBracingsDiagonals++; break;
                }
            }
            return statistics;
        }
    }
}
