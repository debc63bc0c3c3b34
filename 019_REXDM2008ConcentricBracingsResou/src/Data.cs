using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008ConcentricBracingFrames;
using DM2008Steel.DM2008SLVCombinations.SLV;
using REX.Common;
using RobotOM;

namespace REX.DM2008ConcentricBracings
{
    /// <summary>
    /// The check's data: the analysis host's project, its SLV combinations, the storeys, the
    /// concentric bracing frames' columns and diagonals, the settings (division points, direction
    /// tolerance, the sign of the force for tension diagonals, what the check covers) and whether the
    /// results shown are up to date. The settings are what the framework keeps between runs.
    /// </summary>
    public class Data : REXData
    {
        public RobotApplication robotApp;
        public List<SLVCombination> slvCombinationsList;
        public int TotalSelectedSLVCombination;
        public DM2008StoreyList storeyList;
        public DM2008ConcentricElementVerifications columnVerifications;
        public DM2008ConcentricBracingVerifications concentricBracingVerifications;
        public BarMessageManager messageManager = new BarMessageManager();

        /// <summary>The points along a bar where forces are read.</summary>
        public int NumOfDivisionPoint;
        /// <summary>The tolerance on the direction cosines that tells a diagonal's plane.</summary>
        public double DirectionTolerance;
        /// <summary>Tension diagonals take their largest tension (else the largest |N|).</summary>
        public bool ConsiderSignForTensionBracings;
        public bool CheckOnlyStoreys;
        public bool CheckStoreys;

        public bool columnResultsUpdated;
        public bool BracingFirstCalculationDone;
        public bool ResultsUpdated;
        public bool FormDeactivated;

        public Data(REXExtension Ext)
            : base(Ext)
        {
            robotApp = (RobotApplication)Ext.Robot.RobotApplication;
            slvCombinationsList = SLVCombination.ReadFromRobot(robotApp);
            TotalSelectedSLVCombination = SLVCombination.SelectedNumbers(slvCombinationsList).Count;
            storeyList = new DM2008StoreyList(robotApp);
            concentricBracingVerifications = new DM2008ConcentricBracingVerifications(robotApp, slvCombinationsList);
            SetDefaults();
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            NumOfDivisionPoint = 3;
            DirectionTolerance = 0.001;
            ConsiderSignForTensionBracings = true;
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            Data.Write(NumOfDivisionPoint);
            Data.Write(DirectionTolerance);
            Data.Write(ConsiderSignForTensionBracings);
            return true;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            NumOfDivisionPoint = Data.ReadInt32();
            DirectionTolerance = Data.ReadDouble();
            ConsiderSignForTensionBracings = Data.ReadBoolean();
            return true;
        }
    }
}
