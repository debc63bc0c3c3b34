using System.Collections.Generic;
using System.Globalization;

namespace DM2008Steel.DM2008MRFNode
{
    /// <summary>
    /// A node of a moment resisting frame where MRF columns and beams meet: the column above and
    /// below, the beams in direction Y (along global X) and Z (along global Y), and after the check
    /// the capacity-design ratios γRd ΣMb,pl,Rd / ΣMc,pl,Rd of each direction (1 or less: verified).
    /// </summary>
    public class MRFNode
    {
        public MRFNode(int nodeNumber)
        {
            NodeNumber = nodeNumber;
            BeamsDirY = new List<int>();
            BeamsDirZ = new List<int>();
        }

        public int NodeNumber { get; private set; }

        /// <summary>The column above and below the node; 0 when there is none.</summary>
        public int TopColumn { get; set; }
        public int BottomColumn { get; set; }
        public List<int> BeamsDirY { get; private set; }
        public List<int> BeamsDirZ { get; private set; }

        public string Definition { get { return NodeNumber.ToString(); } }

        public bool Checked { get; set; }
        public double RatioY { get; set; }
        public double RatioZ { get; set; }
        public int CombinationY { get; set; }
        public int CombinationZ { get; set; }

        public bool Verified { get { return RatioY <= 1 && RatioZ <= 1; } }

        /// <summary>The node's row: number, top column, bottom column, beams Y, beams Z.</summary>
        public object[] ToDataGridViewElementSelection()
        {
            return new object[] { Definition, Bar(TopColumn), Bar(BottomColumn), string.Join(" ", BeamsDirY), string.Join(" ", BeamsDirZ) };
        }

        private static string Bar(int number) { return number > 0 ? number.ToString(CultureInfo.InvariantCulture) : "-"; }
    }
}
