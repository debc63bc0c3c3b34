/*
 * Offsets a clockwise outline inward by cover plus half the diameter, corner by corner, and stores
 * the points with the bar data in an RnfStirrup that GetStirrup returns. Corner neighbours wrap
 * around even for an open outline; a closed one repeats its first point at the end.
 */
namespace REX.Common.Reinforcement
{
    /// <summary>
    /// Makes a stirrup (RnfStirrup) inside a clockwise outline: its axis runs at cover + half the
    /// diameter from each side.
    /// </summary>
    class AREXRnfStirrup
    {
        private RnfStirrup stir;

        public AREXRnfStirrup(double[] outline, int numPts, bool isClosed, double diam, string steel, double cover,
                              double bendDiam, double hookBendDiam, int hookStart, int hookEnd, int materialIdx)
        {
            AREXRnfUtil util = new AREXRnfUtil();
            AREXRnfGeom geom = new AREXRnfGeom();
            double offset = cover + 0.5 * diam;

            // Holds one extra point when closed, for the repeated first corner.
            double[] pts = new double[3 * (numPts + (isClosed ? 1 : 0))];
            for (int i = 1; i <= numPts; i++)
            {
                int prev = i == 1 ? numPts : i - 1;
                int next = i == numPts ? 1 : i + 1;
                double[] p = util.GetPoint(outline, i);
                double[] n1 = geom.VecNorm(geom.VecDefine(util.GetPoint(outline, prev), p));
                double[] n2 = geom.VecNorm(geom.VecDefine(p, util.GetPoint(outline, next)));
                // the corner moves along the bisector so that both sides keep the offset
                double[] bis = geom.VecAdd(n1, n2);
                // Scaling the bisector by offset/(1+cos) keeps the corner offset away from both
                // sides: at a right angle cos = 0, so with offset 0.036 it moves 0.036 along each
                // inward normal.
                double cos = n1[0] * n2[0] + n1[1] * n2[1];
                double factor = offset / (1 + cos > 1e-9 ? (1 + cos) : 1);
                // Where the sides fold back on each other, 1+cos is near zero and bis nearly zero,
                // so the corner barely moves.
                double[] q = geom.VecAdd(p, geom.VecMultiply(bis, 1 + cos > 1e-9 ? factor : offset));
                util.SetPnt(pts, i, q[0], q[1], q[2]);
            }
            if (isClosed)
                util.GetFromPnt(pts, numPts + 1, pts, 1);

            stir = new RnfStirrup();
            stir.dblPoints = pts;
            stir.intNumPts = pts.Length / 3;
            stir.blnIsClosed = isClosed;
            stir.dblDiam = diam;
            stir.strSteel = steel;
            stir.dblCover = cover;
            stir.dblBend = bendDiam;
            stir.dblHookBend = hookBendDiam;
            stir.intHookStart = hookStart;
            stir.intHookEnd = hookEnd;
            stir.intMaterialIdx = materialIdx;
        }

        public RnfStirrup GetStirrup()
        {
            return stir;
        }
    }
}
