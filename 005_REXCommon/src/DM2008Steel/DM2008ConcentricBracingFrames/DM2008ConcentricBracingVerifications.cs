/*
 * Builds the lists of X, V and single-diagonal bracings from the host's bars once, at
 * construction. Each CheckConcentricBracings call then gives every diagonal its storey, optionally
 * checks each diagonal against the selected SLV combinations, and runs the Ω spread check and the
 * per-storey balance check over all of them. Results stay on the diagonals and in OmegaVerified,
 * StoreysVerified and GetMaxDeltaOmegaPercent, while each problem found is appended as a text line
 * to Warnings, which every call empties first. The storey check reads each diagonal's Storey, so
 * the storey assignment loop must run before it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008SLVCombinations.SLV;
using RobotOM;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    /// <summary>
    /// The diagonals of the concentric bracing frames (the host's bars defined as X, V or single
    /// diagonals) and their checks (NTC 2008 §7.5.5): each diagonal (DM2008ConcentricBracing); the
    /// spread of the overstrength Ω = Npl,Rd / NEd over the diagonals, Ωmax ≤ 1.25 Ωmin; and per storey
    /// and main direction (global X, Y) the balance of the diagonals that work in tension for the
    /// action in either sense, |A+ − A−| / (A+ + A−) ≤ 0.05, with A+ and A− the horizontal projections
    /// of their areas (a diagonal rising towards the positive sense is the one compressed by it).
    /// </summary>
    public class DM2008ConcentricBracingVerifications
    {
        /// <summary>
        /// Ωmax ≤ 1.25 Ωmin, rewritten as (Ωmax − Ωmin) / Ωmin ≤ 0.25.
        /// </summary>
        public const double MaxOmegaSpread = 0.25;
        public const double MaxStoreyUnbalance = 0.05;

        private readonly RobotApplication robotApp;
        private readonly List<SLVCombination> slvCombinationsList;

        public DM2008ConcentricBracingVerifications(RobotApplication robotApp, List<SLVCombination> slvCombinationsList)
        {
            this.robotApp = robotApp;
            this.slvCombinationsList = slvCombinationsList;
            // The three lists are only assigned here, so each instance keeps the bars it found
            // when it was built.
            XConcentricBracingList = Read(DM2008SteelElementType.X_CONCENTRIC_BRACINGS);
            VConcentricBracingList = Read(DM2008SteelElementType.V_CONCENTRIC_BRACINGS);
            DiagonalConcentricBracingList = Read(DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS);
            Warnings = "";
        }

        public List<DM2008ConcentricBracing> XConcentricBracingList { get; private set; }
        public List<DM2008ConcentricBracing> VConcentricBracingList { get; private set; }
        public List<DM2008ConcentricBracing> DiagonalConcentricBracingList { get; private set; }

        /// <summary>The spread (Ωmax − Ωmin) / Ωmin as a fraction (0.25 shows as 25 %).</summary>
        public double GetMaxDeltaOmegaPercent { get; private set; }
        public bool OmegaVerified { get; private set; }
        public bool StoreysVerified { get; private set; }
        public string Warnings { get; private set; }

        /// <summary>
        /// Walks the three lists in X, V, single-diagonal order, anew on each enumeration.
        /// </summary>
        public IEnumerable<DM2008ConcentricBracing> AllBracings
        {
            get
            {
                foreach (DM2008ConcentricBracing b in XConcentricBracingList) yield return b;
                foreach (DM2008ConcentricBracing b in VConcentricBracingList) yield return b;
                foreach (DM2008ConcentricBracing b in DiagonalConcentricBracingList) yield return b;
            }
        }

        /// <summary>
        /// checkBracings gates both the per-diagonal checks and the Ω spread, because Ω needs the
        /// NEd that Check computes; checkStoreys needs only the storeys, which are assigned either
        /// way. directionTolerance is the largest horizontal direction component still treated as
        /// zero.
        /// </summary>
        public void CheckConcentricBracings(int numOfDivisionPoint, DM2008StoreyList storeyList, bool checkBracings, bool checkStoreys, double directionTolerance, IREXProgress progress, bool considerSignForTensionBracings)
        {
            Warnings = "";
            BarMessageManager messageManager = new BarMessageManager();
            List<int> combinations = SLVCombination.SelectedNumbers(slvCombinationsList);
            // This is only a note: the diagonals are still checked afterwards.
            if (checkBracings && combinations.Count == 0)
                Warnings += "No SLV combination is selected: the diagonals take no force.\r\n";
            // Copied once so the progress count and both later checks see the same diagonals.
            List<DM2008ConcentricBracing> bracings = new List<DM2008ConcentricBracing>(AllBracings);
            if (progress != null)
            {
                progress.Steps = bracings.Count;
                progress.Position = 0;
            }
            foreach (DM2008ConcentricBracing bracing in bracings)
            {
                // The storey comes from the height of the bar's midpoint: ends at z 3 and 6 look
                // up 4.5.
                bracing.Storey = storeyList.StoreyOf((bracing.Start[2] + bracing.End[2]) / 2);
                if (checkBracings)
                {
                    // A section with no plastic resistance is reported by bar number but still
                    // checked; its NedOnNplRd becomes infinite and it drops out of the Ω spread.
                    if (bracing.NplRd <= 0)
                        messageManager.AddWarning(bracing.BarNumber, BAR_MESSAGE_CODE.BAR_WARNING_DM2008_SECTION_NOT_VALID);
                    bracing.Check(combinations, numOfDivisionPoint, considerSignForTensionBracings, storeyList.MoreThanTwoStoreys);
                }
                if (progress != null)
                    progress.Step();
            }
            if (checkBracings)
                CheckOmega(bracings);
            if (checkStoreys)
                CheckStoreys(bracings, storeyList, directionTolerance);
            // Bar messages are appended last, after the Ω and storey lines.
            Warnings += messageManager.ToString(robotApp);
        }

        private void CheckOmega(List<DM2008ConcentricBracing> bracings)
        {
            // Only diagonals that take part in the spread and have a positive NEd and Npl,Rd
            // count, so every Ω used is finite and positive and min is never zero once max is
            // above zero.
            double min = double.PositiveInfinity, max = 0;
            foreach (DM2008ConcentricBracing bracing in bracings)
            {
                if (!bracing.OmegaActive || bracing.Ned <= 0 || bracing.NplRd <= 0)
                    continue;
                min = Math.Min(min, bracing.Omega);
                max = Math.Max(max, bracing.Omega);
            }
            // If no diagonal counts, max stays 0 and the spread is 0, which passes.
            GetMaxDeltaOmegaPercent = max > 0 ? (max - min) / min : 0;
            // Example: Ω values of 1.2 and 1.5 give (1.5 − 1.2) / 1.2 = 0.25, which passes thanks
            // to the 1e-9 margin against rounding.
            OmegaVerified = GetMaxDeltaOmegaPercent <= MaxOmegaSpread + 1e-9;
            if (!OmegaVerified)
                Warnings += string.Format(CultureInfo.InvariantCulture, "Ω spread: Ωmax = {0:0.###} > 1.25 Ωmin = {1:0.###}.\r\n", max, 1.25 * min);
        }

        private void CheckStoreys(List<DM2008ConcentricBracing> bracings, DM2008StoreyList storeyList, double directionTolerance)
        {
            StoreysVerified = true;
            // Indexed [storey, axis, sense]; the extra slot lets storeys 1..Count be indexed
            // directly, with storey 0 left out.
            double[,,] areas = new double[storeyList.Count + 1, 2, 2];
            foreach (DM2008ConcentricBracing bracing in bracings)
            {
                double[] dir = bracing.Direction;
                // A diagonal whose Y component is within the tolerance lies in a plane along X
                // (axis 0), one whose X component is within it lies along Y (axis 1), and any
                // other is skewed (-1).
                int axis = Math.Abs(dir[1]) <= directionTolerance ? 0 : Math.Abs(dir[0]) <= directionTolerance ? 1 : -1;
                if (axis < 0 || bracing.Storey == 0)
                {
                    Warnings += "Bracing " + bracing.Definition + " is not in a vertical plane along X or Y of a storey: left out of the storeys check.\r\n";
                    continue;
                }
                // Rising towards the positive sense: compressed by the positive action, in tension for the negative one.
                int sense = dir[axis] * dir[2] > 0 ? 1 : 0;
                // Example: direction (0.8, 0, 0.6) with tolerance 0.01 gives axis 0 and sense 1,
                // adding 0.8 A to A− of its storey.
                areas[bracing.Storey, axis, sense] += bracing.HorizontalArea(axis);
            }
            for (int storey = 1; storey <= storeyList.Count; storey++)
                for (int axis = 0; axis < 2; axis++)
                {
                    // Index 0 holds the diagonals in tension under the positive action (A+), index
                    // 1 those in tension under the negative one (A−).
                    double aPlus = areas[storey, axis, 0], aMinus = areas[storey, axis, 1];
                    // A storey and direction without diagonals is skipped instead of dividing by
                    // zero.
                    if (aPlus + aMinus <= 0)
                        continue;
                    // Example: A+ = 10 and A− = 9 give 1 / 19 ≈ 0.053, which is above 0.05 and
                    // fails.
                    double unbalance = Math.Abs(aPlus - aMinus) / (aPlus + aMinus);
                    if (unbalance > MaxStoreyUnbalance)
                    {
                        StoreysVerified = false;
                        Warnings += string.Format(CultureInfo.InvariantCulture, "Storey {0}, direction {1}: |A+ - A-| / (A+ + A-) = {2:0.###} > {3}.\r\n", storey, axis == 0 ? "X" : "Y", unbalance, MaxStoreyUnbalance);
                    }
                }
        }

        private List<DM2008ConcentricBracing> Read(DM2008SteelElementType type)
        {
            List<DM2008ConcentricBracing> list = new List<DM2008ConcentricBracing>();
            // One diagonal for each bar the host defines with this type, in the order BarsOfType
            // returns them.
            foreach (int bar in GenericBar.BarsOfType(robotApp, type))
                list.Add(new DM2008ConcentricBracing(robotApp, bar, type));
            return list;
        }
    }
}
