using System.Globalization;
using DM2008Steel.DM2008GlobalCostants;
using RobotOM;

namespace DM2008Steel.DM2008SteelElement
{
    /// <summary>
    /// A bar of the analysis host taken as a seismic steel member: its number, section, material and
    /// role. A bar the project does not hold, or one whose material is not steel, is no steel member.
    /// </summary>
    public class SteelElement
    {
        public int elementNumber;
        /// <summary>The key of the member's parameters in the project (its bar number).</summary>
        public int uniqueID;
        public string sectionName = "";
        public string materialName = "";
        public DM2008SteelElementType dm2008ElementType;
        public bool isASteelMember;

        public SteelElement(RobotApplication robotApp, int barNumber, DM2008SteelElementType elementType)
        {
            elementNumber = barNumber;
            uniqueID = barNumber;
            dm2008ElementType = elementType;

            IRobotDataObject bar = robotApp.Project.Structure.Bars.Get(barNumber);
            if (bar == null)
                return;
            IRobotLabel section = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
            IRobotLabel material = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);
            if (section != null)
                sectionName = section.Name;
            if (material != null)
            {
                materialName = material.Name;
                IRobotMaterialData data = material.Data as IRobotMaterialData;
                isASteelMember = data != null && data.Type == IRobotMaterialType.I_MT_STEEL;
            }
        }

        /// <summary>Writes the member's role to the project.</summary>
        public void SaveToRobot(DM2008RobotSchema schema)
        {
            schema.SetElementParameter(uniqueID, "Type", ((int)dm2008ElementType).ToString(CultureInfo.InvariantCulture));
        }
    }
}
