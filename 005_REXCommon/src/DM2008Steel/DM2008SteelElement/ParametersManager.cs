using System.Collections.Generic;
using DM2008Steel.DM2008GlobalCostants;
using RobotOM;

namespace DM2008Steel.DM2008SteelElement
{
    /// <summary>
    /// Picks out of the seismic members those each code-parameter page lists, in the members' order.
    /// </summary>
    public class ParametersManager
    {
        private readonly RobotApplication robotApp;

        public ParametersManager(RobotApplication robotApp)
        {
            this.robotApp = robotApp;
        }

        /// <summary>The concentric bracing diagonals (X, single and V) with a hollow section: the
        /// ones that may be taken as rigid tubes.</summary>
        public List<SteelElement> GetConcentricBracingsTube(List<SteelElement> elements)
        {
            return GetConcentricBracings(elements).FindAll(e => IsATube(e.sectionName));
        }

        /// <summary>The concentric bracing diagonals: X, single and V.</summary>
        public List<SteelElement> GetConcentricBracings(List<SteelElement> elements)
        {
            return Of(elements, DM2008SteelElementType.X_CONCENTRIC_BRACINGS, DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS, DM2008SteelElementType.V_CONCENTRIC_BRACINGS);
        }

        /// <summary>The beams (also those a V bracing meets) and columns of concentric bracings.</summary>
        public List<SteelElement> GetConcentricBracingsElements(List<SteelElement> elements)
        {
            return Of(elements, DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS, DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS, DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS);
        }

        /// <summary>The beams, columns and diagonals of eccentric bracings.</summary>
        public List<SteelElement> GetEccentricBracingsElements(List<SteelElement> elements)
        {
            return Of(elements, DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS, DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS, DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS);
        }

        /// <summary>The horizontal and vertical links of eccentric bracings.</summary>
        public List<SteelElement> GetCEccentricBracingsLinks(List<SteelElement> elements)
        {
            return Of(elements, DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS, DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS);
        }

        public List<SteelElement> GetMRFColumns(List<SteelElement> elements)
        {
            return Of(elements, DM2008SteelElementType.MRF_COLUMN);
        }

        private static List<SteelElement> Of(List<SteelElement> elements, params DM2008SteelElementType[] types)
        {
            return elements.FindAll(e => System.Array.IndexOf(types, e.dm2008ElementType) >= 0);
        }

        private bool IsATube(string sectionName)
        {
            IRobotLabel label = robotApp.Project.Structure.Labels.Get(IRobotLabelType.I_LT_BAR_SECTION, sectionName);
            IRobotBarSectionData data = label != null ? label.Data as IRobotBarSectionData : null;
            if (data == null)
                return false;
            switch (data.ShapeType)
            {
                case IRobotBarSectionShapeType.I_BSST_TUBE:
                case IRobotBarSectionShapeType.I_BSST_TUBE_T:
                case IRobotBarSectionShapeType.I_BSST_TUBE_ENC:
                case IRobotBarSectionShapeType.I_BSST_TUBE_ENC_T:
                case IRobotBarSectionShapeType.I_BSST_CHS:
                case IRobotBarSectionShapeType.I_BSST_CHS_T:
                case IRobotBarSectionShapeType.I_BSST_CHS_Z:
                case IRobotBarSectionShapeType.I_BSST_RHS:
                case IRobotBarSectionShapeType.I_BSST_RHS_T:
                case IRobotBarSectionShapeType.I_BSST_RHS_Z:
                    return true;
            }
            return false;
        }
    }
}
