using System.Collections.Generic;
using REX.Geometry.Robot;

namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// A bar as the analysis host describes it, for the shape-code tables by standard
    /// (RobotRebarShapeNew): the shape code number, the bar diameter, the local axes of the bar's
    /// plane and its segments in order.
    /// </summary>
    public class RobotRebarNew
    {
        public RobotRebarNew()
        {
            DirY = new RobotVector();
            DirZ = new RobotVector();
            Segments = new List<RobotRebarSegment>();
            InsertionPoints = new List<RobotVector>();
            Spans = new List<short>();
        }

        public int ShapeCode { get; set; }

        public double Diameter { get; set; }

        public RobotVector DirY { get; set; }

        public RobotVector DirZ { get; set; }

        public List<RobotRebarSegment> Segments { get; set; }

        /// <summary>Where copies of the bar start (the start of its first segment), one a copy.</summary>
        public List<RobotVector> InsertionPoints { get; set; }

        /// <summary>Longitudinal (main, shrinkage) or transverse (stirrups, ties).</summary>
        public butl.IRCBarType BarType { get; set; }

        public butl.IRCBarSubType BarSubType { get; set; }

        /// <summary>The span (from 1) a bar lies in; 0 for none.</summary>
        public ushort Span { get; set; }

        /// <summary>The span (from 1) of each insertion point that lies in one (stirrups).</summary>
        public List<short> Spans { get; set; }
    }
}
