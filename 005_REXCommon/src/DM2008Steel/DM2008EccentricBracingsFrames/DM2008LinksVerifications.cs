using System;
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
    /// The links of the eccentric bracing frames (the host's bars defined as horizontal or vertical
    /// links) and their checks (NTC 2008 §7.5.6): each link (DM2008Link); the structure's
    /// overstrength Ω, the smallest Ωi of the links, which the other members of the frames are designed
    /// with (OmegaMinList holds it once the check gave one); and the spread of the Ωi,
    /// Ωmax ≤ 1.25 Ωmin.
    /// </summary>
    public class DM2008LinksVerifications
    {
        public const double MaxOmegaSpread = 0.25;

        private readonly RobotApplication robotApp;

        public DM2008LinksVerifications(RobotApplication robotApp)
        {
            this.robotApp = robotApp;
            LinksList = new List<DM2008Link>();
            foreach (DM2008SteelElementType type in new[] { DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS, DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS })
                foreach (int bar in GenericBar.BarsOfType(robotApp, type))
                    LinksList.Add(new DM2008Link(robotApp, bar, type));
            OmegaMinList = new List<double>();
        }

        public List<DM2008Link> LinksList { get; private set; }
        /// <summary>The structure's Ω from the last check; empty before a check or when no link takes force.</summary>
        public List<double> OmegaMinList { get; private set; }
        /// <summary>The spread (Ωmax − Ωmin) / Ωmin as a fraction (0.25 shows as 25 %).</summary>
        public double MaxDeltaPercentOmega { get; private set; }
        public bool OmegaVerified { get; private set; }

        /// <summary>
        /// Checks every link over the selected SLV combinations (forces read at the division points)
        /// for the ductility class and the behaviour factors, then the spread of Ω. A link without a
        /// valid section is reported to the message manager. The links take no vertical action, so qz
        /// does not enter.
        /// </summary>
        public void CheckEccentricBracingLinks(DM2008ECCElementsVerifications elements, int numOfDivisionPoint, List<SLVCombination> slvCombinationsList, StructureDuctility ductility, double qx, double qy, double qz, double nodeTolerance, DM2008RobotSchema schema, BarMessageManager messageManager, IREXProgress progress)
        {
            List<int> combinations = SLVCombination.SelectedNumbers(slvCombinationsList);
            if (progress != null)
            {
                progress.Steps = LinksList.Count;
                progress.Position = 0;
            }
            double min = double.PositiveInfinity, max = 0;
            foreach (DM2008Link link in LinksList)
            {
                if ((link.NplRd <= 0 || link.VlRd <= 0) && messageManager != null)
                    messageManager.AddWarning(link.BarNumber, BAR_MESSAGE_CODE.BAR_WARNING_DM2008_SECTION_NOT_VALID);
                link.Check(combinations, numOfDivisionPoint, ductility.ductilityType, qx, qy);
                if (link.OmegaActive && !double.IsInfinity(link.Omega))
                {
                    min = Math.Min(min, link.Omega);
                    max = Math.Max(max, link.Omega);
                }
                if (progress != null)
                    progress.Step();
            }
            OmegaMinList.Clear();
            if (max > 0)
                OmegaMinList.Add(min);
            MaxDeltaPercentOmega = max > 0 ? (max - min) / min : 0;
            OmegaVerified = MaxDeltaPercentOmega <= MaxOmegaSpread + 1e-9;
        }
    }
}
