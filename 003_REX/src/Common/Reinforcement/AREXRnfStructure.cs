using System;

namespace REX.Common.Reinforcement
{
    /// <summary>
    /// Places longitudinal bars (dowels) inside a stirrup or a circle; each point gets the
    /// direction to the inside (its hook direction).
    /// </summary>
    class AREXRnfStructure
    {
        /// <summary>
        /// Bars along the stirrup's sides: side i holds nums[i] bars, both corners counted, the
        /// corners shared with the next side. Point 1 is the stirrup's first corner. The bar axes
        /// run inside the stirrup, at half the stirrup's and half the bar's diameter from its axis
        /// (times inside, 1 = inside).
        /// </summary>
        public void SetPtDistrOnStir(ref double[] points, ref double[] hookDir, RnfStirrup stirrup, int[] nums, int inside, double diam)
        {
            AREXRnfUtil util = new AREXRnfUtil();
            AREXRnfGeom geom = new AREXRnfGeom();
            int nSides = stirrup.intNumPts - 1;
            int total = 0;
            for (int i = 0; i < nSides; i++)
                total += System.Math.Max(nums[i], 2) - 1;
            points = new double[3 * total];
            hookDir = new double[3 * total];

            // the outline of the bar axes
            AREXRnfStirrup inner = new AREXRnfStirrup(stirrup.dblPoints, nSides, true, 0, "", inside * 0.5 * (stirrup.dblDiam + diam), 0, 0, 0, 0, 0);
            double[] outline = inner.GetStirrup().dblPoints;

            int k = 1;
            for (int s = 1; s <= nSides; s++)
            {
                double[] a = util.GetPoint(outline, s);
                double[] side = geom.VecDefine(a, util.GetPoint(outline, s + 1));
                double[] normal = geom.VecNorm(side);
                int n = System.Math.Max(nums[s - 1], 2);
                for (int j = 0; j < n - 1; j++)
                {
                    double[] p = geom.VecAdd(a, geom.VecMultiply(side, (double)j / (n - 1)));
                    util.SetPnt(points, k, p[0], p[1], p[2]);
                    util.SetPnt(hookDir, k, normal[0], normal[1], normal[2]);
                    k++;
                }
            }
        }

        /// <summary>
        /// num bars on a circle of the given radius about center, at cover + half the bar's
        /// diameter inside it; the first in direction startDir, the next ones clockwise (or
        /// counterclockwise).
        /// </summary>
        public void SetPtDistrOnCircle(ref double[] points, ref double[] hookDir, double[] center, double[] startDir, double radius,
                                       double cover, int num, double diam, bool clockwise)
        {
            AREXRnfUtil util = new AREXRnfUtil();
            double r = radius - cover - 0.5 * diam;
            double start = System.Math.Atan2(startDir[1], startDir[0]);
            double step = (clockwise ? -2 : 2) * System.Math.PI / num;
            points = new double[3 * num];
            hookDir = new double[3 * num];
            for (int i = 0; i < num; i++)
            {
                double angle = start + i * step;
                util.SetPnt(points, i + 1, center[0] + r * System.Math.Cos(angle), center[1] + r * System.Math.Sin(angle), center[2]);
                util.SetPnt(hookDir, i + 1, -System.Math.Cos(angle), -System.Math.Sin(angle), 0);
            }
        }
    }
}
