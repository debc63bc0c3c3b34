using System;
using System.Collections.Generic;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using RobotOM;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    /// <summary>
    /// The storeys of the concentric bracing frames: the floor levels are the heights of the ends of
    /// the frames' columns (of the bracings where no column is defined), the storey i lies between
    /// level i-1 and level i. Levels closer than the tolerance (m) are one level.
    /// </summary>
    public class DM2008StoreyList
    {
        public const double LevelTolerance = 0.01;

        private readonly List<double> levels = new List<double>();

        public DM2008StoreyList(RobotApplication robotApp)
        {
            List<int> bars = GenericBar.BarsOfType(robotApp, DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS);
            if (bars.Count == 0)
                bars = GenericBar.BarsOfType(robotApp, DM2008SteelElementType.X_CONCENTRIC_BRACINGS, DM2008SteelElementType.V_CONCENTRIC_BRACINGS, DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS);
            foreach (int number in bars)
            {
                GenericBar bar = new GenericBar(robotApp, number);
                AddLevel(bar.Start[2]);
                AddLevel(bar.End[2]);
            }
            levels.Sort();
        }

        /// <summary>The floor levels (m), from the lowest.</summary>
        public List<double> Levels
        {
            get { return levels; }
        }

        /// <summary>The number of storeys.</summary>
        public int Count
        {
            get { return Math.Max(levels.Count - 1, 0); }
        }

        /// <summary>More than two storeys: the X diagonals' slenderness then has a lower limit too.</summary>
        public bool MoreThanTwoStoreys
        {
            get { return Count > 2; }
        }

        /// <summary>The storey (from 1) the height lies in; 0 when it is outside the levels.</summary>
        public int StoreyOf(double z)
        {
            for (int i = 1; i < levels.Count; i++)
                if (z >= levels[i - 1] - LevelTolerance && z <= levels[i] + LevelTolerance)
                    return i;
            return 0;
        }

        private void AddLevel(double z)
        {
            foreach (double level in levels)
                if (Math.Abs(level - z) <= LevelTolerance)
                    return;
            levels.Add(z);
        }
    }
}
