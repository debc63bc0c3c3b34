/*
 * Builds one RnfBar from axis points, hook settings and steel values, and GetBar hands it out.
 * Arrays are copied or cloned, so later changes to the caller's arrays don't reach the bar.
 */
namespace REX.Common.Reinforcement
{
    /// <summary>
    /// Makes a bar (RnfBar) from its axis points, hooks and the steel element's values.
    /// </summary>
    class AREXRnfBar
    {
        private RnfBar bar;

        /// <summary>
        /// A bar whose both hooks turn to hookDir; it is distributed along no given direction.
        /// </summary>
        public AREXRnfBar(double[] points, double[] hookDir, int numPts, int hookStart, int hookEnd, double diam,
                          string steel, double bendDiam, double hookBendDiam, int materialIdx)
            : this(points, null, hookDir, hookDir, numPts, hookStart, hookEnd, diam, steel, bendDiam, hookBendDiam, materialIdx)
        {
        }

        /// <summary>
        /// Points hold x, y, z for each point, so 3 * numPts values are copied: with numPts 2, that
        /// is six values. Extra values are ignored, and an array shorter than that makes Array.Copy
        /// throw.
        /// </summary>
        public AREXRnfBar(double[] points, double[] distrDir, double[] hookDirStart, double[] hookDirEnd, int numPts, int hookStart,
                          int hookEnd, double diam, string steel, double bendDiam, double hookBendDiam, int materialIdx)
        {
            bar = new RnfBar();
            bar.intNumPts = numPts;
            bar.dblPoints = new double[3 * numPts];
            System.Array.Copy(points, bar.dblPoints, 3 * numPts);
            // Direction arrays that are null stay null.
            bar.dblDistributionDir = distrDir == null ? null : (double[])distrDir.Clone();
            bar.dblHookDirStart = hookDirStart == null ? null : (double[])hookDirStart.Clone();
            bar.dblHookDirEnd = hookDirEnd == null ? null : (double[])hookDirEnd.Clone();
            bar.intHookStart = hookStart;
            bar.intHookEnd = hookEnd;
            bar.dblDiam = diam;
            bar.strSteel = steel;
            bar.dblBend = bendDiam;
            bar.dblHookBend = hookBendDiam;
            bar.intMaterialIdx = materialIdx;
            // The normal is a separate clone of the start hook direction, so changing one array
            // leaves the other as it is.
            bar.dblNormal = hookDirStart == null ? null : (double[])hookDirStart.Clone();
        }

        /// <summary>
        /// Returns the same instance on every call, so changes made to it show in later calls.
        /// </summary>
        public RnfBar GetBar()
        {
            return bar;
        }
    }
}
