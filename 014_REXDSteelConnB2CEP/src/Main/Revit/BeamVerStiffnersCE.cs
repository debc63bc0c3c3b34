/*
 * Builds the vertical stiffener plates inside the beam at its lower and upper brackets and returns
 * them as one compound solid. GetSolid reads both brackets' non-global outer X and Z from the
 * connection. It pulls each start point back along the beam's local normal by that plate's
 * thickness. It then calls AddStiffner2Plate once per side of the web, but only for a bracket
 * whose type is bracket. AddStiffner2Plate draws a chamfered outline sized from the beam section
 * and adds the extrusion to the shared compound.
 */
using REX.Common.Geometry;
using System;

namespace REX.DSteelConnB2CEP.Main.Revit {
    class BeamVerStiffnersCE : ConnectionB2CElement {
        public Data.StiffenersParams.VerticalOnBeam Parameters { get { return Connection.Data.Stiffeners.VerBeam; } }

        public BeamVerStiffnersCE(ConnectionB2C conn) : base(conn) {
        }

        private void AddStiffner2Plate(bool left, REXxyz start, REXxyz X, REXxyz Y, REXxyz Z, double t, REXCompoundSolid solid) {
            REXSectionDimens beamDmn = Connection.beam.Parameters.Section.Dimens;
            // sectionX is the flange outstand on one side of the web. A quarter of it (wt) is both
            // the gap from the web face and the chamfer size, and the rest (bt) is the plate
            // width; e.g. bf 200, tw 10 gives sectionX 95, wt 23.75, bt 71.25.
            double sectionX = (beamDmn.bf - beamDmn.tw) / 2.0;
            double dir = left ? -1 : 1;
            double wt = sectionX / 4.0;
            double bt = sectionX - wt;
            // The plate height is the clear depth between the inner faces of the two flanges.
            double stiffLength = beamDmn.h - beamDmn.tf * 2;
            // dir mirrors the outline to the left or right of the web; the outline starts wt away
            // from the web face, on the inner face of the top flange.
            var startPoint = new REXxyz(dir * (wt + beamDmn.tw / 2.0), -beamDmn.tf, 0);
            REXExtrusion wstiff = new REXExtrusion(t, false);
            wstiff.StartContour(start, startPoint, X, Y, Z);
            wstiff.LineToX(dir * bt);
            wstiff.LineToY(-stiffLength);
            wstiff.LineToX(-dir * bt);
            // Stepping back by wt and up by wt reaches the web face; this step and the closing
            // LineTo to startPoint cut wt-by-wt chamfers at both corners next to the web.
            wstiff.LineTo(new REXxyz(-dir * wt, wt, 0), true);
            wstiff.LineToY(stiffLength - 2 * wt);
            wstiff.LineTo(startPoint);
            // GetMaterial(true) returns the connection-level vertical stiffener material, not the
            // material name from Parameters.
            wstiff.Material = GetMaterial(true);
            solid.AddSolid(wstiff);
        }

        public override string GetMaterial(bool param) {
            if (param)
                return Connection.MatStiffVert;
            return Parameters.materialName;
        }

        public override REXSolid GetSolid() {
            REXCompoundSolid stiffener = new REXCompoundSolid();
            if (Parameters.exist) {
                double upX = Connection.BracketUpper.GetExternalX(false);
                double downX = Connection.BracketLower.GetExternalX(false);
                double upY = Connection.BracketUpper.GetExternalZ(false);
                double downY = Connection.BracketLower.GetExternalZ(false);
                REXxyz normal = Connection.beam.GetLocalNormVector();
                REXxyz X = new REXxyz(0,1,0);
                REXxyz Y = Connection.beam.GetLocalWebVector();
                // Each start point is moved back along the beam normal by the thickness of its own
                // plate, upThick or downThick.
                var upStart = new REXxyz(upX - normal.x * Parameters.upThick, 0, upY - normal.z * Parameters.upThick);
                var downStart = new REXxyz(downX - normal.x * Parameters.downThick, 0, downY - normal.z * Parameters.downThick);
                if (Connection.BracketLower.Parameters.type == Data.BracketParams.Type.bracket) {
                    AddStiffner2Plate(true, downStart, X, Y, normal, Parameters.downThick, stiffener);
                    AddStiffner2Plate(false, downStart, X, Y, normal, Parameters.downThick, stiffener);
                }
                if (Connection.BracketUpper.Parameters.type == Data.BracketParams.Type.bracket) {
                    // jezeli gorny wieszak jest wieszkiem wariant wieszka Column-Beam to werset jest odwrocony o 180 stopni
                    // w stosunku do dolnego stad jego zwrot wektora normalnego jest przeciwny i trzeba ustawic go recznie
                    Y = new REXxyz(Y);
                    // Only the new object built from Y is negated, so the vector returned by
                    // GetLocalWebVector keeps its components.
                    Y.x *= -1;
                    Y.y *= -1;
                    Y.z *= -1;
                    AddStiffner2Plate(true, upStart, X, Y, normal, Parameters.upThick, stiffener);
                    AddStiffner2Plate(false, upStart, X, Y, normal, Parameters.upThick, stiffener);
                }
            }
            return stiffener;
        }
    }
}
