using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008MRFNode;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008StructureDuctility;
using RobotOM;

namespace DM2008Steel.DM2008MomentResistingFrames
{
    /// <summary>
    /// The beam-column nodes of the moment resisting frames and their capacity-design check (DM 2008
    /// §7.5.4.2, strong column - weak beam): in each direction, ΣMc,pl,Rd of the columns (reduced for the
    /// largest axial force of the SLV combinations, M = Mpl,Rd (1 - NEd/Npl,Rd)) must be at least
    /// γRd ΣMb,pl,Rd of the beams. Beams along global X are the direction Y and resist about their strong
    /// axis, as the columns do when their angle Gamma is 0 (else the column's weak axis); beams along
    /// global Y are the direction Z. A beam or column off the directions by more than the tolerance
    /// (on the direction cosine) is left out of the nodes.
    /// </summary>
    public class MRFNodeVerification
    {
        private readonly RobotApplication robotApp;
        private readonly List<MRFNode> nodes = new List<MRFNode>();
        private readonly Dictionary<int, GenericBar> bars = new Dictionary<int, GenericBar>();

        public MRFNodeVerification(RobotApplication robotApp, List<SLVCombination> slvCombinationsList, double directionTolerance, DM2008RobotSchema schema, IREXProgress progress)
        {
            this.robotApp = robotApp;
            SortedDictionary<int, MRFNode> byNode = new SortedDictionary<int, MRFNode>();
            foreach (int number in GenericBar.BarsOfType(robotApp, DM2008SteelElementType.MRF_COLUMN))
            {
                GenericBar column = new GenericBar(robotApp, number);
                if (!column.IsVertical(directionTolerance))
                    continue;
                bars[number] = column;
                bool upward = column.End[2] > column.Start[2];
                // The column is the top column of its lower node and the bottom column of its upper node.
                Node(byNode, upward ? column.StartNode : column.EndNode).TopColumn = number;
                Node(byNode, upward ? column.EndNode : column.StartNode).BottomColumn = number;
            }
            foreach (int number in GenericBar.BarsOfType(robotApp, DM2008SteelElementType.MRF_PRIMARY_BEAM, DM2008SteelElementType.MRF_RBS_BEAM))
            {
                GenericBar beam = new GenericBar(robotApp, number);
                double[] direction = beam.Direction;
                bool dirY = Math.Abs(direction[0]) >= 1 - directionTolerance;
                bool dirZ = Math.Abs(direction[1]) >= 1 - directionTolerance;
                if (!dirY && !dirZ)
                    continue;
                bars[number] = beam;
                foreach (int node in new[] { beam.StartNode, beam.EndNode })
                {
                    MRFNode mrfNode;
                    if (byNode.TryGetValue(node, out mrfNode))
                        (dirY ? mrfNode.BeamsDirY : mrfNode.BeamsDirZ).Add(number);
                }
            }
            // A node is a frame node where a column meets at least one beam.
            nodes.AddRange(byNode.Values.Where(n => n.BeamsDirY.Count + n.BeamsDirZ.Count > 0));
        }

        public List<MRFNode> GetMRFNodeList
        {
            get { return nodes; }
        }

        public void CheckMRFNodes(List<SLVCombination> slvCombinationsList, StructureDuctility ductilityClass, int numOfDivisionPoint, IREXProgress progress)
        {
            List<int> combinations = SLVCombination.SelectedNumbers(slvCombinationsList);
            if (progress != null)
            {
                progress.Steps = nodes.Count;
                progress.Position = 0;
            }
            foreach (MRFNode node in nodes)
            {
                int combinationY, combinationZ;
                node.RatioY = Ratio(node, node.BeamsDirY, true, combinations, ductilityClass.GammaRd, numOfDivisionPoint, out combinationY);
                node.RatioZ = Ratio(node, node.BeamsDirZ, false, combinations, ductilityClass.GammaRd, numOfDivisionPoint, out combinationZ);
                node.CombinationY = combinationY;
                node.CombinationZ = combinationZ;
                node.Checked = true;
                if (progress != null)
                    progress.Step();
            }
        }

        /// <summary>γRd ΣMb,pl,Rd / ΣMc,N,Rd in one direction; 0 without beams.</summary>
        private double Ratio(MRFNode node, List<int> beams, bool directionY, List<int> combinations, double gammaRd, int divisionPoints, out int combination)
        {
            combination = 0;
            double beamsMoment = beams.Sum(b => bars[b].MplyRd);
            if (beamsMoment <= 0)
                return 0;
            double columnsMoment = 0;
            foreach (int number in new[] { node.TopColumn, node.BottomColumn })
            {
                if (number == 0)
                    continue;
                GenericBar column = bars[number];
                int c;
                double ned = column.MaxAbs(robotApp, combinations, divisionPoints, f => f.FX, out c);
                double n = column.NplRd > 0 ? Math.Min(ned / column.NplRd, 1) : 1;
                bool strongAxis = Math.Abs(Math.Sin(column.Gamma)) < 0.5 == directionY;
                columnsMoment += (strongAxis ? column.MplyRd : column.MplzRd) * (1 - n);
                if (combination == 0 || n > 0)
                    combination = c;
            }
            return columnsMoment > 0 ? gammaRd * beamsMoment / columnsMoment : double.PositiveInfinity;
        }

        /// <summary>
        /// Saves each node as a bar group of the host, "MRF node n", with its columns and beams. A group
        /// of that name already there is replaced when overwrite is set, else kept. Returns the groups written.
        /// </summary>
        public int AddGroups(RobotApplication robotApp, bool overwrite, IREXProgress progress)
        {
            RobotGroupServer groups = robotApp.Project.Structure.Groups;
            int made = 0;
            foreach (MRFNode node in nodes)
            {
                string name = "MRF node " + node.NodeNumber;
                if (groups.Find(IRobotObjectType.I_OT_BAR, name) > 0 && !overwrite)
                    continue;
                RobotSelection selection = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (int bar in new[] { node.TopColumn, node.BottomColumn }.Concat(node.BeamsDirY).Concat(node.BeamsDirZ))
                    if (bar > 0)
                        selection.AddOne(bar);
                groups.Create(IRobotObjectType.I_OT_BAR, name, selection.ToText());
                made++;
            }
            return made;
        }

        private static MRFNode Node(SortedDictionary<int, MRFNode> byNode, int number)
        {
            MRFNode node;
            if (!byNode.TryGetValue(number, out node))
                byNode[number] = node = new MRFNode(number);
            return node;
        }
    }
}
