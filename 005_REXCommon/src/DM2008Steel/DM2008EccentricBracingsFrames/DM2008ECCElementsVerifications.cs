using System.Collections.Generic;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008StructureDuctility;
using RobotOM;

namespace DM2008Steel.DM2008EccentricBracingsFrames
{
    /// <summary>
    /// The members of the eccentric bracing frames other than the links (the host's bars defined as
    /// EBF beams, columns or diagonals), in bar number order, and their capacity design check with the
    /// links' Ω. A member without section or steel grade is reported.
    /// </summary>
    public class DM2008ECCElementsVerifications
    {
        private readonly RobotApplication robotApp;
        private readonly List<DM2008BracingElement> elements = new List<DM2008BracingElement>();

        public DM2008ECCElementsVerifications(RobotApplication robotApp, List<SLVCombination> slvCombinationsList, DM2008RobotSchema schema, double nodeTolerance, BarMessageManager messageManager, IREXProgress progress)
        {
            this.robotApp = robotApp;
            List<int> bars = GenericBar.BarsOfType(robotApp, DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS, DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS, DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS);
            if (progress != null)
            {
                progress.Steps = bars.Count;
                progress.Position = 0;
            }
            foreach (int bar in bars)
            {
                DM2008BracingElement element = new DM2008BracingElement(robotApp, bar, GenericBar.ReadElementType(robotApp, bar).Value);
                if (element.NplRd <= 0 && messageManager != null)
                    messageManager.AddWarning(bar, BAR_MESSAGE_CODE.BAR_WARNING_DM2008_SECTION_NOT_VALID);
                elements.Add(element);
                if (progress != null)
                    progress.Step();
            }
        }

        public List<DM2008BracingElement> GetElementList
        {
            get { return elements; }
        }

        /// <summary>
        /// Checks the ticked members over the selected SLV combinations with the structure's Ω (the
        /// smallest of omegaMinList) and the ductility class's γRd; the permanent cases give the
        /// gravity part of the forces.
        /// </summary>
        public void CheckElements(DM2008LinksVerifications linksVerifications, List<SLVCombination> slvCombinationsList, int numOfDivisionPoint, StructureDuctility ductility, List<double> omegaMinList, double nodeTolerance, BarMessageManager messageManager, IREXProgress progress)
        {
            List<int> combinations = SLVCombination.SelectedNumbers(slvCombinationsList);
            List<int> permanent = new List<int>();
            RobotCollection<IRobotCase> cases = robotApp.Project.Structure.Cases.GetAll();
            for (int i = 1; i <= cases.Count; i++)
                if (cases.Get(i).Nature == IRobotCaseNature.I_CN_PERMANENT)
                    permanent.Add(cases.Get(i).Number);
            double omega = double.PositiveInfinity;
            foreach (double value in omegaMinList)
                if (value < omega)
                    omega = value;
            if (progress != null)
            {
                progress.Steps = elements.Count;
                progress.Position = 0;
            }
            foreach (DM2008BracingElement element in elements)
            {
                if (element.ToBeChecked)
                {
                    if (element.NplRd <= 0 && messageManager != null)
                        messageManager.AddWarning(element.BarNumber, BAR_MESSAGE_CODE.BAR_WARNING_DM2008_SECTION_NOT_VALID);
                    element.Check(combinations, permanent, numOfDivisionPoint, ductility.GammaRd, omega);
                }
                if (progress != null)
                    progress.Step();
            }
        }
    }
}
