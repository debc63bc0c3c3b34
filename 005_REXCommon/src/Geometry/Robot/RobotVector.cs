namespace REX.Geometry.Robot
{
    /// <summary>
    /// A direction of an analysis-host bar (one of its local axes).
    /// </summary>
    public class RobotVector
    {
        public RobotVector()
        {
        }

        public RobotVector(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double[] GetDoubleArray()
        {
            return new double[] { X, Y, Z };
        }
    }
}
