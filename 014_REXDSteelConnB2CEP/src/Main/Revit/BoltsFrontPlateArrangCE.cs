/*
 * Lays out the end-plate bolt grid and turns it into bolt solids and matching holes. GetCoordsList
 * is the one source of positions. Rows start dist_h1 from the front plate's global X and advance
 * by verSpac, and each row holds its quantityH bolts as pairs mirrored about Y = 0. GetSolid and
 * GetHoles both walk that list. They use the diameter and head sizes that GetBoltsCharacteristics
 * looks up by the selected diameter symbol, and both return an empty compound when the connection
 * is not bolted.
 */
using REX.ContentGenerator.Families;
using REX.Common.Geometry;
using System.Collections.Generic;
using REX.Common.Revit.Steel.Connections;

namespace REX.DSteelConnB2CEP.Main.Revit {
    class BoltsFrontPlateArrangCE : ConnectionB2CElement {
        public Data.BoltsParams Parameters { get { return Connection.Data.Bolts; } }
        public REXSolid plate;
        List<REXFamilyType_Bolt> BoltDataBases;
        private const string Diameter = "Diameter";
        private const string HeadDiag = "HeadDiag";
        private const string HeadHeight = "HeadHeight";

        public BoltsFrontPlateArrangCE(ConnectionB2C conn) : base(conn) {
            plate = null;
        }

        /// <summary>
        /// A linear search that returns the first bolt family whose Symbol matches, or null when
        /// none does.
        /// </summary>
        private REXFamilyType_Bolt GetBolt(string symbol) {
            foreach (REXFamilyType_Bolt bolt in Connection.RevitData.Bolts)
                if (bolt.Parameters.Symbol == symbol)
                    return bolt;
            return null;
        }

        public void GetBoltsCharacteristics(out double diameter, out double headDiagonal, out double headHeight) {
            // All three outputs stay 0.0 when no family matches the selected symbol, so bolts and
            // holes are then built with zero sizes.
            var bolt = GetBolt(Parameters.diam[Parameters.diam_idx]);
            diameter = 0.0;
            headDiagonal = 0.0;
            headHeight = 0.0;
            if (bolt != null) {
                diameter = bolt.Parameters.Diameter;
                headDiagonal = bolt.Parameters.HeadDiag;
                headHeight = bolt.Parameters.HeadHeight;
            }
        }

        /// <summary>
        /// With up set, this is the first row's X. Otherwise it adds verSpac entries for up to rows
        /// rows, skipping indices past the list's end; e.g. dist_h1 40, rows 3, verSpac [80, 80]
        /// gives 200.
        /// </summary>
        public double GetX(bool global, bool up) {
            double local = Parameters.dist_h1;
            if (global)
                local += Connection.frontPlate.GetX(true);
            if (up)
                return local;
            for (int i = 0; i < Parameters.rows; i++)
                if (i < Parameters.verSpac.Count)
                    local += Parameters.verSpac[i];
            return local;
        }

        private List<REXxyz> GetCoordsList() {
            List<REXxyz> coords = new List<REXxyz>();
            double Y0 = 0;
            double X0 = Parameters.dist_h1 + Connection.frontPlate.GetX(true);
            for (int r = 0; r < Parameters.rows; r++) {
                // Integer division halves the count because each pass adds one mirrored pair, so
                // an odd quantityH places one bolt fewer; e.g. quantityH 4 with horSpac [100, 60]
                // gives Y of ±50 and ±110.
                int n = System.Convert.ToInt32(Parameters.quantityH[r]) / 2;
                double y = 0;
                for (int i = 0; i < n; i++) {
                    double dist;
                    // The first pair sits half of horSpac[0] from the centre line, so horSpac[0]
                    // is the full gap between the two inner bolts.
                    if (i == 0)
                        dist = Parameters.horSpac[0] / 2;
                    else
                        dist = Parameters.horSpac[i];
                    y += dist;
                    coords.Add(new REXxyz(X0, Y0 + y, 0));
                    coords.Add(new REXxyz(X0, Y0 - y, 0));
                }
                // A row with no matching verSpac entry leaves X0 unchanged, so any later rows fall
                // on the same X.
                if (r < Parameters.verSpac.Count)
                    X0 += Parameters.verSpac[r];
            }

            return coords;
        }

        /// <summary>
        /// Scans rows from the top when up is set, else from the bottom, until the summed vertical
        /// spacing exceeds depth. It returns half of horSpac[0] plus half the largest outer spacing
        /// seen; e.g. horSpac [100, 60] with two pairs gives 50 + 30 = 80.
        /// </summary>
        public double GetYCenterOfBolts(double depth, bool up) {
            if (GetCoordsList().Count == 0)
                return 0;
            double verDist = 0;
            double maxDist = 0;
            for (int r = 0; r < Parameters.rows; r++) {
                // The check runs before this row's spacing is added, so the row whose spacing
                // crosses depth is still measured.
                if (verDist > depth)
                    return Parameters.horSpac[0] / 2 + maxDist / 2;
                int row = up ? r : Parameters.rows - r - 1;
                int n = System.Convert.ToInt32(Parameters.quantityH[row]) / 2;
                double localCentDist = 0;
                for (int i = 1; i < n; i++)
                    localCentDist += Parameters.horSpac[i];
                // r == 0 forces the first scanned row to set maxDist even when its sum is zero.
                if (localCentDist > maxDist || r == 0)
                    maxDist = localCentDist;
                if (row < Parameters.verSpac.Count)
                    verDist += Parameters.verSpac[row];
            }
            return Parameters.horSpac[0] / 2 + maxDist / 2;
        }

        public REXSolid GetHoles(REXSolid plate) {
            REXCompoundSolid Holes = new REXCompoundSolid();
            if (Connection.Data.Global.isBolted) {
                List<REXxyz> coords = GetCoordsList();
                GetBoltsCharacteristics(out double diameter, out double headDiagonal, out double headHeight);
                foreach (REXxyz p in coords) {
                    // Each hole is a circle with the bolt's exact radius, extruded through the
                    // front plate thickness at one grid position.
                    var hole = new REXExtrusion(Connection.frontPlate.Parameters.Params.Dimens.thick, true);
                    hole.StartContour(p, plate, new REXxyz(0, 0, 1));
                    hole.Circle(diameter / 2.0);
                    Holes.AddSolid(hole);
                }
            }
            return Holes;
        }

        public override REXSolid GetSolid() {
            REXCompoundSolid Bolts = new REXCompoundSolid();
            if (Connection.Data.Global.isBolted) {
                List<REXxyz> coords = GetCoordsList();
                GetBoltsCharacteristics(out double diameter, out double headDiagonal, out double headHeight);
                foreach (REXxyz p in coords) {
                    // l is the bolt length including two head heights, and ln is the clamped
                    // thickness of front plate plus column flange. Both grow by the column plate
                    // covering this bolt's X, and the lower plate is checked first.
                    double l = Connection.frontPlate.Parameters.Params.Dimens.thick + Connection.column.Parameters.Dimens.tf + 2 * headHeight;
                    double ln = Connection.frontPlate.Parameters.Params.Dimens.thick + Connection.column.Parameters.Dimens.tf;
                    if (Connection.ColumnPlateLower.IsBoltInRange(p.x)) {
                        l += Connection.ColumnPlateLower.Parameters.Params.Dimens.thick;
                        ln += Connection.ColumnPlateLower.Parameters.Params.Dimens.thick;
                    } else if (Connection.ColumnPlateUpper.IsBoltInRange(p.x)) {
                        l += Connection.ColumnPlateUpper.Parameters.Params.Dimens.thick;
                        ln += Connection.ColumnPlateUpper.Parameters.Params.Dimens.thick;
                    }
                    // The bolt is placed on the far face of the front plate, Z equal to its
                    // thickness, with its axis along +Z.
                    var bolt = new Bolt(headDiagonal, headHeight, diameter, l, diameter, headHeight, ln, new REXxyz(p.x, p.y, Connection.frontPlate.Parameters.Params.Dimens.thick), new REXxyz(0.0, 0.0, 1.0), EBoltAlign.AlignBoth);
                    Bolts.AddSolid(bolt.GetSolid());
                }
            }
            return Bolts;
        }
    }
}
