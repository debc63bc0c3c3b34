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
        }

        public int ShapeCode { get; set; }

        public double Diameter { get; set; }

        public RobotVector DirY { get; set; }

        public RobotVector DirZ { get; set; }

        public List<RobotRebarSegment> Segments { get; set; }
    }
}
