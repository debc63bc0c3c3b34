/*
 * Builds the horizontal column stiffeners at the upper and lower bracket levels, one plate on each
 * side of the web at each level. It also gives the inner faces of those plates to other elements
 * such as the additional web stiffeners. GetInternalX starts from each bracket's global outer X.
 * When the stiffeners exist it adds upThick to the upper value and subtracts downThick from the
 * lower one.
 */
using REX.Common.Geometry;

namespace REX.DSteelConnB2CEP.Main.Revit {
    class ColumnHorStiffnersCE : ConnectionB2CElement {
        public Data.StiffenersParams.HorizontalOnColumn Parameters { get { return Connection.Data.Stiffeners.HorClmn; } }

        public ColumnHorStiffnersCE(ConnectionB2C conn) : base(conn) {
        }

        public double GetInternalX(bool up) {
            var upEx = Connection.BracketUpper.GetExternalX(true);
            var downEx = Connection.BracketLower.GetExternalX(true);
            if (Parameters.exist) {
                upEx += Parameters.upThick;
                downEx -= Parameters.downThick;
            }
            if (up) 
                return upEx;
            return downEx;
        }

        private void AddStiffner2Plate(bool left, double x, double t, REXCompoundSolid solid) {
            REXSectionDimens colDimens = Connection.column.Parameters.Dimens;
            double sectionX = (colDimens.bf - colDimens.tw) / 2.0;
            double dir = left ? -1 : 1;
            double wt = sectionX / 4.0;
            double bt = sectionX - wt;
            double stiffLength = colDimens.h - colDimens.tf * 2;
            // The outline starts on the inner face of the top flange, wt from the web face. It is
            // the same chamfered shape as the beam's vertical stiffener but drawn in the y–z plane
            // at height x.
            var startPoint = new REXxyz(x, dir * (wt + colDimens.tw / 2.0), -colDimens.tf);
            REXExtrusion wstiff = new REXExtrusion(t, false);
            // The contour is started with the +X direction, the axis along which the plate
            // thickness t is extruded.
            wstiff.StartContour(startPoint, new REXxyz(1, 0, 0));
            wstiff.LineToY(dir * bt);
            wstiff.LineToZ(-stiffLength);
            wstiff.LineToY(-dir * bt);
            wstiff.LineTo(new REXxyz(0, -dir * wt, wt), true);
            wstiff.LineToZ(stiffLength - 2 * wt);
            wstiff.LineTo(startPoint);
            wstiff.Material = GetMaterial(true);
            solid.AddSolid(wstiff);
        }

        public override string GetMaterial(bool param) {
            if (param)
                return Connection.MatStiffHor;
            return Parameters.materialName;
        }

        public override REXSolid GetSolid() {
            REXCompoundSolid stiffener = new REXCompoundSolid();
            if (Parameters.exist) {
                double upX = Connection.BracketUpper.GetExternalX(true);
                // The lower plate starts a thickness below its bracket and the upper plate starts
                // at its bracket, so with +X extrusion each spans from the bracket to the face
                // GetInternalX reports.
                double downX = Connection.BracketLower.GetExternalX(true) - Parameters.downThick;
                AddStiffner2Plate(true, upX, Parameters.upThick, stiffener);
                AddStiffner2Plate(false, upX, Parameters.upThick, stiffener);
                AddStiffner2Plate(true, downX, Parameters.downThick, stiffener);
                AddStiffner2Plate(false, downX, Parameters.downThick, stiffener);
            }
            return stiffener;
        }
    }
}
