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
        /// Scales the vector to unit length in place and returns it; a zero vector is returned as it is.
        /// </summary>
        public double[] VecUnit(double[] vec)
        {
            double len = System.Math.Sqrt(vec[0] * vec[0] + vec[1] * vec[1] + vec[2] * vec[2]);
            if (len > 0)
            {
                vec[0] /= len;
                vec[1] /= len;
                vec[2] /= len;
            }
            return vec;
        }
    }
}
