/*
 * Builds the additional column-web stiffeners between the two horizontal column stiffeners:
 * diagonal plates, a rectangular web plate, or nothing when type is none. GetSolid takes the
 * band's edges from ColHorStiff.GetInternalX and two levels a quarter of the outstand inside each
 * flange. For diagonals it passes start and end points to AddDiagonalPlateInRegion, once for each
 * side of the web. The dbl, left and right variants differ only in which corners they join; dbl
 * draws two diagonals meeting at the band midpoint on the downX level. The plate variant adds one
 * or two rectangular plates centred in the band.
 */
using REX.Common.Geometry;
using System;

namespace REX.DSteelConnB2CEP.Main.Revit {
    class ColumnAddStiffnersCE : ConnectionB2CElement {
        public Data.StiffenersParams.AdditionalOnColumn Parameters { get { return Connection.Data.Stiffeners.AddClmnWeb; } }

        public ColumnAddStiffnersCE(ConnectionB2C conn) : base(conn) {
        }

        public override string GetMaterial(bool param) {
            if (param)
                return Connection.MatStiffAdd;
            if (Parameters.type == Data.StiffenersParams.AdditionalOnColumn.Type.diagonal)
                return Parameters.Diagonal.materialName;
            return Parameters.Plate.Dimens.materialName;
        }
        
        private void AddDiagonalPlateInRegion(bool left, REXxyz start, REXxyz end, double t, REXCompoundSolid solid) {
            double dir = left ? -1 : 1;
            // The diagonal lies in the x–z plane, so the z difference serves as the in-plane
            // second coordinate for length and angle.
            double dx = end.x - start.x;
            double dy = end.z - start.z;
            double l = REXGeometry.GetLength(new double[3] { dx, dy, 0 });
            double a = Math.Atan2(dy, dx);
            // Half the thickness times tan and times cot of the angle gives two end trims, and the
            // larger is cut from each end; at 45° with thickness 10 both are 5, so the plate is l
            // − 10 long.
            double d = Math.Abs((Parameters.Diagonal.thick / 2.0) * Math.Tan(a));
            double f = Math.Abs((Parameters.Diagonal.thick / 2.0) / Math.Tan(a));
            double diff = Math.Max(d, f);
            var normV = new double[3] { dx, 0.0, dy };
            normV = REXGeometry.GetUnitVector(normV);
            // localX runs along the diagonal and localY to the chosen side of the web. Their cross
            // product is the normal, so it flips with dir.
            REXxyz localX = new REXxyz(normV[0], 0.0, normV[2]);
            REXxyz localY = new REXxyz(0, dir, 0);
            var normA = REXGeometry.CrossProduct(localX.getDblArray(), localY.getDblArray());
            REXxyz normVector = new REXxyz(normA[0], normA[1], normA[2]);
            var colSectDim = Connection.column.Parameters.Dimens;
            // The plate's width across the column is the flange outstand on one side of the web.
            var sectTwc = (colSectDim.bf - colSectDim.tw) / 2.0;
            double length = l - 2 * diff;
            REXExtrusion section = new REXExtrusion(Parameters.Diagonal.thick, false);
            // The contour starts diff along the diagonal and half the thickness off it along the
            // normal.
            section.StartContour(start, new REXxyz(diff, 0, -Parameters.Diagonal.thick / 2.0), localX, localY, normVector);
            section.LineToY(sectTwc);
            section.LineToX(length);
            section.LineToY(-sectTwc);
            section.LineToX(-length);
            section.Material = GetMaterial(true);
            solid.AddSolid(section);
        }

        public override REXSolid GetSolid() {
            REXCompoundSolid stiffner = new REXCompoundSolid();
            if (Parameters.type == Data.StiffenersParams.AdditionalOnColumn.Type.none)
                return stiffner;
            REXSectionDimens colDmns = Connection.column.Parameters.Dimens;
            double sectionX = (colDmns.bf - colDmns.tw) / 2.0;
            // Both levels are negative because column depth runs along −z; e.g. h 300, tf 15,
            // outstand 95 gives upX −38.75 and downX −261.25.
            double upX = -Connection.column.Parameters.Dimens.tf - sectionX / 4.0;
            double downX = -Connection.column.Parameters.Dimens.h + Connection.column.Parameters.Dimens.tf + sectionX / 4.0;
            double internalUp = Connection.ColHorStiff.GetInternalX(true);
            double internalDown = Connection.ColHorStiff.GetInternalX(false);
            // Zcentr is the midpoint between the two horizontal stiffeners' inner faces. It is the
            // meeting point of the dbl diagonals and the centre of the plate variant.
            double Zcentr = (internalDown + internalUp) / 2.0;
            if (Parameters.type == Data.StiffenersParams.AdditionalOnColumn.Type.diagonal) {
                switch (Parameters.Diagonal.type) {
                    case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
                        AddDiagonalPlateInRegion(true, new REXxyz(internalUp, -colDmns.tw / 2.0, upX), new REXxyz(Zcentr, 0, downX), Parameters.Diagonal.thick, stiffner);
                        AddDiagonalPlateInRegion(false, new REXxyz(internalUp, colDmns.tw / 2.0, upX), new REXxyz(Zcentr, 0, downX), Parameters.Diagonal.thick, stiffner);
                        AddDiagonalPlateInRegion(true, new REXxyz(Zcentr, -colDmns.tw / 2.0, downX), new REXxyz(internalDown, 0, upX), Parameters.Diagonal.thick, stiffner);
                        AddDiagonalPlateInRegion(false, new REXxyz(Zcentr, colDmns.tw / 2.0, downX), new REXxyz(internalDown, 0, upX), Parameters.Diagonal.thick, stiffner);
                        break;
                    case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
                        AddDiagonalPlateInRegion(true, new REXxyz(internalUp, -colDmns.tw / 2.0, downX), new REXxyz(internalDown, 0, upX), Parameters.Diagonal.thick, stiffner);
                        AddDiagonalPlateInRegion(false, new REXxyz(internalUp, colDmns.tw / 2.0, downX), new REXxyz(internalDown, 0, upX), Parameters.Diagonal.thick, stiffner);
                        break;
                    case Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
                        AddDiagonalPlateInRegion(true, new REXxyz(internalUp, -colDmns.tw / 2.0, upX), new REXxyz(internalDown, 0, downX), Parameters.Diagonal.thick, stiffner);
                        AddDiagonalPlateInRegion(false, new REXxyz(internalUp, colDmns.tw / 2.0, upX), new REXxyz(internalDown, 0, downX), Parameters.Diagonal.thick, stiffner);
                        break;
                }
            }
            if (Parameters.type == Data.StiffenersParams.AdditionalOnColumn.Type.plate) {
                REXxyz norm = new REXxyz(0.0, 0.0, 1.0);
                REXxyz Y = new REXxyz(0.0, 1.0, 0.0);
                REXxyz X = new REXxyz(1.0, 0.0, 0.0);
                double Zcenter = (downX + upX) / 2.0;
                // The start corner is offset by half of dimY and dimX from the band centre and
                // from the midpoint of the two levels, on the web face at −tw/2.
                REXxyz start = new REXxyz(Zcentr - Parameters.Plate.Dimens.dimY / 2.0, -colDmns.tw / 2.0, Zcenter - Parameters.Plate.Dimens.dimX / 2.0);
                var plate = new Common.Revit.Steel.Connections.RectanglePlate(norm, X, Y, start, Parameters.Plate.Dimens.dimX, Parameters.Plate.Dimens.dimY, Parameters.Plate.Dimens.thick);
                plate.Material = GetMaterial(true);
                stiffner.AddSolid(plate.GetSolid()); 
                if (Parameters.Plate.bilateral) {
                    // The second plate reuses the same start corner with its Y direction reversed.
                    Y = new REXxyz(0.0, -1.0, 0.0);
                    plate = new Common.Revit.Steel.Connections.RectanglePlate(norm, X, Y, start, Parameters.Plate.Dimens.dimX, Parameters.Plate.Dimens.dimY, Parameters.Plate.Dimens.thick);
                    plate.Material = GetMaterial(true);
                    stiffner.AddSolid(plate.GetSolid());
                }
            }
            return stiffner;
        }
    }
}
