using System.Collections.Generic;

namespace REX.Geometry.Robot
{
    /// <summary>
    /// A bar as the analysis host describes it, for the older shape-code tables (RobotRebarShape):
    /// the numeric shape code, the bar diameter, the local axes of the bar's plane and its segments in
    /// order (each with its length, the bend angle at its end and the bend diameter).
    /// </summary>
    public class RobotRebar
    {
        public RobotRebar()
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
