using System;
using ROBarNormDbLib;

namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// The analysis host's bar database (grades, diameters, hook angles) opened for reading, with the
    /// bending rules of stirrups and hooks (lengths in metres, angles in degrees).
    /// </summary>
    public class RobotBarNormDb
    {
        public RobotBarNormDb()
        {
            Access = new BarNormDb();
        }

        /// <summary>The database as the host's library reads it.</summary>
        public BarNormDb Access { get; private set; }

        public bool Open(string path)
        {
            return Access.Open(path);
        }

        /// <summary>Whether the grade's bars are ribbed (a grade the database lacks counts as ribbed).</summary>
        public bool IsSteelRibbed(string steel)
        {
            for (int i = 0; i < Access.SteelSize(); i++)
            {
                if (Access.GetSteel(i) == steel)
                    return Access.GetSteelDiam_IsPlain(i, 0) == 0;
            }
            return true;
        }

        /// <summary>Mandrel diameter of a bar's bend: as a stirrup's (ribbed: 4 d up to 16 mm, 7 d above; plain 2.5 d).</summary>
        public double GetBarBendDiam(string steel, bool isRibbed, double diam, int hookAngle)
        {
            return GetStirrupBendDiam(steel, isRibbed, diam, hookAngle);
        }

        /// <summary>Mandrel diameter of a bar's hook: as its bend's.</summary>
        public double GetBarHookBendDiam(string steel, bool isRibbed, double diam, int hookAngle)
        {
            return GetBarBendDiam(steel, isRibbed, diam, hookAngle);
        }

        /// <summary>Straight length after a bar's hook: as after a stirrup's.</summary>
        public double GetBarHookLength(string steel, bool isRibbed, double diam, int hookAngle)
        {
            return GetStirrupHookLength(steel, isRibbed, diam, hookAngle);
        }

        /// <summary>
        /// Mandrel diameter of a stirrup or hook bend: 2.5 d for plain bars; 4 d for ribbed bars up to
        /// 16 mm, 7 d above.
        /// </summary>
        public double GetStirrupBendDiam(string steel, bool isRibbed, double diam, int hookAngle)
        {
            if (!isRibbed)
                return 2.5 * diam;
            return (diam <= 0.016 + 1e-9 ? 4.0 : 7.0) * diam;
        }

        /// <summary>
        /// Straight length after a hook bend: none without a hook; 10 d (at least 70 mm) after a bend
        /// up to 90 degrees, 5 d (at least 50 mm) after a sharper one.
        /// </summary>
        public double GetStirrupHookLength(string steel, bool isRibbed, double diam, int hookAngle)
        {
            int angle = System.Math.Abs(hookAngle);
            if (angle == 0)
                return 0.0;
            if (angle <= 90)
                return System.Math.Max(10.0 * diam, 0.070);
            return System.Math.Max(5.0 * diam, 0.050);
        }
    }
}
