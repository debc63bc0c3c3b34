using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Framework;
using DM2008Steel;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008MomentResistingFrames;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008StructureDuctility;
using REX.Common;
using RobotOM;

namespace REX.DM2008MRFVerifications
{
    /// <summary>
    /// The check's data: the analysis host's project, its SLV combinations, the DM2008 parameter
    /// schema and ductility class, the MRF beams, columns and nodes, the settings (direction tolerance,
    /// division points) and whether the results shown are up to date. The settings are what the
    /// framework keeps between runs.
    /// </summary>
    public class Data : REXData
    {
        public RobotApplication robotApp;
        public List<SLVCombination> slvCombinationsList;
        public DM2008RobotSchema schema;
        public BarMessageManager messageManager = new BarMessageManager();
        public MRFBeamVerification mrfBeamsVerification;
        public MRFColumnVerification mrfColumnsVerification;
        public MRFNodeVerification mrfNodeVerification;
        public StructureDuctility ductilicyClass;

        /// <summary>The tolerance on the direction cosines that tells a bar's direction (0.0001 to 0.1).</summary>
        public double DirectionTolerance;
        /// <summary>The points along a bar where forces are read (3 to 100).</summary>
        public int NumOfDivisionPoint;
        public int totalSeismicCombinations;

        public bool BeamResultsUpdated;
        public bool ColumnsResultsUpdated;
        public bool NodesResultsUpdated;
        public bool FormDeactivated;

        public Data(REXExtension Ext)
            : base(Ext)
        {
            robotApp = (RobotApplication)Ext.Robot.RobotApplication;
            slvCombinationsList = SLVCombination.ReadFromRobot(robotApp);
            totalSeismicCombinations = SLVCombination.SelectedNumbers(slvCombinationsList).Count;
            schema = new DM2008RobotSchema(robotApp);
            ductilicyClass = new StructureDuctility(robotApp);
            mrfBeamsVerification = new MRFBeamVerification(robotApp);
            SetDefaults();
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            DirectionTolerance = 0.001;
            NumOfDivisionPoint = 3;
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            Data.Write(DirectionTolerance);
            Data.Write(NumOfDivisionPoint);
            return true;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            DirectionTolerance = Data.ReadDouble();
            NumOfDivisionPoint = Data.ReadInt32();
            return true;
        }
    }
}
