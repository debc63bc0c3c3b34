using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Framework;
using DM2008Steel;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008EccentricBracingsFrames;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008StructureDuctility;
using REX.Common;
using RobotOM;

namespace REX.DM2008EccentricBracings
{
    /// <summary>
    /// The check's data: the analysis host's project, its SLV combinations, the DM2008 parameter
    /// schema and ductility class, the behaviour factors (kept in the project by QCalculatorSchema),
    /// the links and the other members of the eccentric bracing frames, the settings (node tolerance,
    /// division points) and whether the results shown are up to date. The settings are what the
    /// framework keeps between runs.
    /// </summary>
    public class Data : REXData
    {
        public RobotApplication robotApp;
        public List<SLVCombination> slvCombinationsList;
        public int TotalSelectedSLVCombination;
        public DM2008RobotSchema schema;
        public QCalculatorSchema qCalculatorSchema;
        public StructureDuctility ductilityClass;
        public BarMessageManager messageManager = new BarMessageManager();
        public DM2008LinksVerifications dm2008LinksVerifications;
        /// <summary>Built when a page first needs the members.</summary>
        public DM2008ECCElementsVerifications dm2008ElementsVerifications;

        /// <summary>The tolerance (m) within which two nodes are one (0.0001 to 0.1).</summary>
        public double NodeTolerance;
        /// <summary>The points along a bar where forces are read (3 to 100).</summary>
        public int NumOfDivisionPoint;
        /// <summary>The behaviour factors of the seismic action along X, Y, Z.</summary>
        public double Qx;
        public double Qy;
        public double Qz;

        public bool ResultsUpdated;
        public bool ElementsResultsUpdated;
        public bool FormDeactivated;

        public Data(REXExtension Ext)
            : base(Ext)
        {
            robotApp = (RobotApplication)Ext.Robot.RobotApplication;
            slvCombinationsList = SLVCombination.ReadFromRobot(robotApp);
            TotalSelectedSLVCombination = SLVCombination.SelectedNumbers(slvCombinationsList).Count;
            schema = new DM2008RobotSchema(robotApp);
            qCalculatorSchema = new QCalculatorSchema(robotApp);
            ductilityClass = new StructureDuctility(robotApp);
            dm2008LinksVerifications = new DM2008LinksVerifications(robotApp);
            SetDefaults();
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            NodeTolerance = 0.001;
            NumOfDivisionPoint = 3;
            Qx = qCalculatorSchema.GetParameterDefinitionDefaultValue("Qx", 1);
            Qy = qCalculatorSchema.GetParameterDefinitionDefaultValue("Qy", 1);
            Qz = qCalculatorSchema.GetParameterDefinitionDefaultValue("Qz", 1);
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            Data.Write(NodeTolerance);
            Data.Write(NumOfDivisionPoint);
            return true;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            NodeTolerance = Data.ReadDouble();
            NumOfDivisionPoint = Data.ReadInt32();
            return true;
        }
    }
}
