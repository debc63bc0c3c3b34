namespace REX.Geometry.Robot
{
    /// <summary>
    /// One segment of an analysis-host bar: its length, the bend angle (radians) and the bend
    /// diameter between it and the previous segment.
    /// </summary>
    public class RobotRebarSegment
    {
        public RobotRebarSegment()
        {
        }

        public RobotRebarSegment(double length, double angle, double diameter)
        {
            Length = length;
            Angle = angle;
            Diameter = diameter;
        }

        public double Length { get; set; }

        public double Angle { get; set; }

        public double Diameter { get; set; }
    }
}
