/*
 * Builds one compound solid for the whole anchor group of the column base, combining the anchor,
 * washer and anchor plate solids at each bolt position. Positions form a rows×cols grid centred on
 * the column axis. The loop walks the positive quadrant and mirrors each position across x=0 and
 * y=0, advancing the counters an extra step for each mirrored column or row. FIXED bases take gaps
 * from per-gap spacing vectors, other bases use one uniform spacing. Every part shares the height
 * from GetDZ.
 */
using System;

namespace REX.DSteelConnColumnB.Revit
{
    internal class AnchorageCE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
    {
        public AnchorageCE(ConnectionColumnB conn)
            : base(conn)
        {
        }

        #region public
        #region properties
        public Data.AnchorParams Parameters
        {
            get { return Connection.Data.Anchors; }
        }
        #endregion
        #region methods
        public double GetDZ()
        {
            double dz = (Connection.DownPlate.GetDZ() + Connection.DownPlate.Parameters.thick);
            // By default the anchors start on the top face of the down plate; with any stiffener
            // type other than none and an existing top plate, they start on the top face of the
            // top plate instead.
            if (Connection.Data.BaseStiffTypes.stiffType != REX.DSteelConnColumnB.Data.BaseStiffTypesParams.StiffTypes.none && Connection.TopPlate.Exists)
            {
                dz = (Connection.TopPlate.GetDZ() + Connection.TopPlate.Parameters.thick);
            }
            return dz;
        }
        /// <summary>
        /// Builds one bolt position: the anchor gets the given axes, while the washer and plate are
        /// centred on the origin using their own fixed axes. Washer and plate solids are tagged
        /// with their parameter material label (GetMaterial(true)), and any part that returns null
        /// is left out.
        /// </summary>
        private REX.Common.Geometry.REXSolid GetSingleSolid(REX.Common.Geometry.REXxyz origin, REX.Common.Geometry.REXxyz x,
            REX.Common.Geometry.REXxyz y, REX.Common.Geometry.REXxyz z)
        {
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            REX.Common.Geometry.REXSolid ssolid;
            ssolid = Connection.Anchor.GetSolid(origin, x, y, z);
            if (ssolid != null)
                solid.AddSolid(ssolid);
            ssolid = Connection.AnchorWasher.GetSolid(origin);
            if (ssolid != null)
            {
                ssolid.SetMaterial(Connection.AnchorWasher.GetMaterial(true));
                solid.AddSolid(ssolid);
            }
            ssolid = Connection.AnchorPlate.GetSolid(origin);
            if (ssolid != null)
            {
                ssolid.SetMaterial(Connection.AnchorPlate.GetMaterial(true));
                solid.AddSolid(ssolid);
            }
            return solid;
        }
        public REX.Common.Geometry.REXSolid GetSolid()
        {
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            int rows = Parameters.Bolts.rows;
            int cols = Parameters.Bolts.cols;
            // A zero in either count means no anchors, and the result is null rather than an empty
            // compound.
            if (0 == rows || 0 == cols)
                return null;
            double x0;
            double y0;
            if (Connection.Data.Global.columnBaseType ==
                REX.DSteelConnColumnB.Data.ColumnBaseType.FIXED)
            {
                // For FIXED bases the first entry of each spacing vector is the gap straddling the
                // axis, so half of it is the distance of the first bolt from the axis when the
                // count is even.
                x0 = 0.5 * Parameters.Bolts.vecSpacingH[0];
                y0 = 0.5 * Parameters.Bolts.vecSpacingV[0];
            }
            else
            {
                x0 = 0.5 * Parameters.Bolts.spacingH;
                y0 = 0.5 * Parameters.Bolts.spacingV;
            }
            // With an even count no bolt lies on the axis, so the first column starts at x0; with
            // an odd count it starts at 0. E.g. 4 uniform columns at spacing 100: x runs 50 then
            // 150, mirrored to -50 and -150.
            bool evenCols = ((cols & 1) == 0);
            bool evenRows = ((rows & 1) == 0);
            double startX = 0;
            double x = 0;
            if (evenCols)
            {
                startX = x = x0;
            }
            double y = 0;
            if (evenRows)
            {
                y = y0;
            }
            double dz = GetDZ();
            for (int i = 0; i < rows; i++)
            {
                // A row off the axis is also mirrored to -y, and the row counter then skips one
                // extra step for that mirrored row.
                bool simmetricY = !REX.Common.Geometry.REXGeometry.IsZero(y);
                for (int j = 0; j < cols; j++)
                {
                    REX.Common.Geometry.REXxyz o = new REX.Common.Geometry.REXxyz(x, y, dz);
                    REX.Common.Geometry.REXxyz xa = new REX.Common.Geometry.REXxyz(1, 0);
                    REX.Common.Geometry.REXxyz ya = new REX.Common.Geometry.REXxyz(0, 1);
                    REX.Common.Geometry.REXxyz za = new REX.Common.Geometry.REXxyz(0, 0, -1);
                    REX.Common.Geometry.REXSolid ssolid = null;
                    // Only positions whose counters are within the last two rows or columns get
                    // solids, which leaves only the outer ring. E.g. 5×5: row i=1 draws only j=3,
                    // the outermost columns, while row i=3 draws every column.
                    bool simmetricX = (rows - i <= 2) || (cols - j <= 2);
                    if (simmetricX)
                    {
                        ssolid = GetSingleSolid(o, xa, ya, za);
                        if (ssolid != null)
                            solid.AddSolid(ssolid);
                    }
                    // A column off the axis is mirrored to -x with its x axis flipped; for an
                    // off-axis row, the (-x,-y) and (x,-y) copies follow as well. The extra j++
                    // counts the mirrored column.
                    if (!REX.Common.Geometry.REXGeometry.IsZero(x))
                    {
                        o.x *= -1;
                        xa = new REX.Common.Geometry.REXxyz(-1, 0);
                        if (simmetricX)
                        {
                            ssolid = GetSingleSolid(o, xa, ya, za);
                            if (ssolid != null)
                                solid.AddSolid(ssolid);
                        }
                        if (simmetricY)
                        {
                            // The same origin object is mutated in place, so the order of these
                            // sign flips decides which quadrant each copy lands in.
                            o.y *= -1;
                            if (simmetricX)
                            {
                                ssolid = GetSingleSolid(o, xa, ya, za);
                                if (ssolid != null)
                                    solid.AddSolid(ssolid);
                            }
                            o.x *= -1;
                            xa = new REX.Common.Geometry.REXxyz(1, 0);
                            if (simmetricX)
                            {
                                ssolid = GetSingleSolid(o, xa, ya, za);
                                if (ssolid != null)
                                    solid.AddSolid(ssolid);
                            }
                        }
                        j++;
                    }
                    else if (simmetricY)
                    {
                        // On the axis x=0 only the mirror across y is needed.
                        o.y *= -1;
                        if (simmetricX)
                        {
                            ssolid = GetSingleSolid(o, xa, ya, za);
                            if (ssolid != null)
                                solid.AddSolid(ssolid);
                        }
                    }
                    if (Connection.Data.Global.columnBaseType ==
                        REX.DSteelConnColumnB.Data.ColumnBaseType.FIXED)
                    {
                        // k picks the gap to the next column: j/2, plus one for even counts
                        // because entry 0 was already used for the central offset. E.g. 4 columns:
                        // after the first pair j is 1, so k=1. Past the end of the vector, x stays
                        // unchanged.
                        int k = j / 2;
                        if (evenCols)
                            k++;
                        if (k < Parameters.Bolts.vecSpacingH.Count)
                            x += Parameters.Bolts.vecSpacingH[k];
                    }
                    else
                    {
                        x += Parameters.Bolts.spacingH;
                    }
                }
                if (simmetricY)
                    i++;
                if (Connection.Data.Global.columnBaseType ==
                    REX.DSteelConnColumnB.Data.ColumnBaseType.FIXED)
                {
                    // Same index rule as for columns, applied to the vertical spacing vector.
                    int j = i / 2;
                    if (evenRows)
                        j++;
                    if (j < Parameters.Bolts.vecSpacingV.Count)
                        y += Parameters.Bolts.vecSpacingV[j];
                }
                else
                {
                    y += Parameters.Bolts.spacingV;
                }
                // Each row restarts at the first column position.
                x = startX;
            }
            return solid;
        }
        #endregion
        #endregion
    }
}
