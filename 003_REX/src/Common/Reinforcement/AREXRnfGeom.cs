namespace REX.Common.Reinforcement
{
    /// <summary>
    /// Vector arithmetic of the reinforcement managers on plain double[3] vectors.
    /// </summary>
    public class AREXRnfGeom
    {
        public AREXRnfGeom()
        {
        }

        /// <summary>
        /// The vector scaled to unit length, as a new array; the vector given stays as it is (a zero
        /// vector gives a zero vector).
        /// </summary>
        public double[] VecUnit(double[] vec)
        {
            double len = VecLen(vec);
            if (len == 0)
                len = 1;
            return new double[] { vec[0] / len, vec[1] / len, vec[2] / len };
        }

        /// <summary>
        /// The vector from point a to point b.
        /// </summary>
        public double[] VecDefine(double[] a, double[] b)
        {
            return new double[] { b[0] - a[0], b[1] - a[1], b[2] - a[2] };
        }

        public double VecLen(double[] vec)
        {
            return System.Math.Sqrt(vec[0] * vec[0] + vec[1] * vec[1] + vec[2] * vec[2]);
        }

        public double[] VecAdd(double[] a, double[] b)
        {
            return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
        }

        public double[] VecMultiply(double[] vec, double factor)
        {
            return new double[] { vec[0] * factor, vec[1] * factor, vec[2] * factor };
        }

        /// <summary>
        /// The unit normal of the vector in the XY plane, turned clockwise (to the inside of a
        /// clockwise outline).
        /// </summary>
        public double[] VecNorm(double[] vec)
        {
            return VecUnit(new double[] { vec[1], -vec[0], 0 });
        }

        /// <summary>
        /// The vector turned about the Z axis by the angle (radians, counterclockwise).
        /// </summary>
        public double[] VecRotateXY(double[] vec, double angle)
        {
            double c = System.Math.Cos(angle), s = System.Math.Sin(angle);
            return new double[] { c * vec[0] - s * vec[1], s * vec[0] + c * vec[1], vec[2] };
        }
    }
}
