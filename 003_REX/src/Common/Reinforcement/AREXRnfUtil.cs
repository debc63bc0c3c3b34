namespace REX.Common.Reinforcement
{
    /// <summary>
    /// Helpers of the reinforcement managers (point lists, tolerances). The shape-code tables only
    /// create it; the members the managers call belong here.
    /// </summary>
    public class AREXRnfUtil
    {
        public AREXRnfUtil()
        {
        }

        // Points are kept in flat arrays (x, y, z one after another); point numbers start at 1.

        public double GetX(double[] pts, int idx) { return pts[3 * (idx - 1)]; }

        public double GetY(double[] pts, int idx) { return pts[3 * (idx - 1) + 1]; }

        public double GetZ(double[] pts, int idx) { return pts[3 * (idx - 1) + 2]; }

        public double[] GetPoint(double[] pts, int idx)
        {
            return new double[] { GetX(pts, idx), GetY(pts, idx), GetZ(pts, idx) };
        }

        public void SetPnt(double[] pts, int idx, double x, double y, double z)
        {
            pts[3 * (idx - 1)] = x;
            pts[3 * (idx - 1) + 1] = y;
            pts[3 * (idx - 1) + 2] = z;
        }

        /// <summary>
        /// Copies point srcIdx of src to point idx of pts.
        /// </summary>
        public void GetFromPnt(double[] pts, int idx, double[] src, int srcIdx)
        {
            SetPnt(pts, idx, GetX(src, srcIdx), GetY(src, srcIdx), GetZ(src, srcIdx));
        }

        /// <summary>
        /// Reverses the order of the points in place (turns the outline's direction).
        /// </summary>
        public void CounterClockPoints(double[] pts)
        {
            int n = pts.Length / 3;
            for (int i = 1, j = n; i < j; i++, j--)
            {
                double[] a = GetPoint(pts, i);
                GetFromPnt(pts, i, pts, j);
                SetPnt(pts, j, a[0], a[1], a[2]);
            }
        }

        public double Max(double a, double b) { return a > b ? a : b; }
    }
}
