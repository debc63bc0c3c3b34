using System;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using RobotOM;

namespace DM2008Steel.DM2008StructureDuctility
{
    /// <summary>
    /// The structure's ductility class, kept in the project (DM2008 parameter "DuctilityClass") so
    /// that every DM2008 module reads the same one. γRd, the overstrength factor of capacity design,
    /// is 1.3 for the high class (CDA) and 1.1 for the low one (CDB).
    /// </summary>
    public class StructureDuctility
    {
        private readonly RobotApplication robotApp;

        public StructureDuctility(RobotApplication robotApp)
        {
            this.robotApp = robotApp;
            DM2008DuctilityType type;
            string stored = robotApp != null ? GenericBar.ReadParameter(robotApp, "DuctilityClass") : "";
            ductilityType = Enum.TryParse(stored, out type) ? type : DM2008DuctilityType.CDA;
        }

        public DM2008DuctilityType ductilityType;

        public double GammaRd
        {
            get { return ductilityType == DM2008DuctilityType.CDA ? 1.3 : 1.1; }
        }

        public void SaveToRobot()
        {
            if (robotApp != null)
                GenericBar.WriteParameter(robotApp, "DuctilityClass", ductilityType.ToString());
        }
    }
}
