/*
 * Builds the tension plate at the upper or lower bracket; the constructor flag picks the
 * parameters, bracket and material for the object's lifetime. GetSolid returns an empty compound
 * when the plate does not exist or the bracket type is vstiff. For a bracket-type bracket the
 * plate runs from the bracket's outer point toward its inner point. Otherwise it follows the beam
 * angle and starts at the beam edge shifted by the front plate offset. The lower plate's normal is
 * negated.
 */
using REX.Common.Geometry;
using REX.Common.Revit.Steel.Connections;
using System;

namespace REX.DSteelConnB2CEP.Main.Revit {
    class TennsionPlateCE : ConnectionB2CElement {
        private Data.PlateDimens Parameters { get { if (up) return Connection.Data.TensionPlateUpper; return Connection.Data.TensionPlateLower; } }
        private BracketCE Bracket { get { if (up) return Connection.BracketUpper; return Connection.BracketLower; } }
        private bool up;
        public TennsionPlateCE(ConnectionB2C conn, bool isUp) : base(conn) {
            up = isUp;
        }

        public override string GetMaterial(bool param) {
            if (param) {
                if (up) return Connection.MatStiffUp;
                return Connection.MatStiffLower;
            }
            return Parameters.materialName;
        }

        public override REXSolid GetSolid() {
            if (Parameters.exist && Bracket.Parameters.type != Data.BracketParams.Type.vstiff) {

                REXxyz localX, localY, normVector, startPoint;
                if (Bracket.Parameters.type == Data.BracketParams.Type.bracket) {
                    var xE = Bracket.GetExternalX(true);
                    var xI = Bracket.GetExternalX(false);
                    var yE = Bracket.GetExternalZ(true);
                    var yI = Bracket.GetExternalZ(false);
                    // localX is the unit vector from the external to the internal point in the x–z
                    // plane, and the normal is localX × Y.
                    var normV = new double[3] { xI - xE, 0, yI - yE };
                    normV = REXGeometry.GetUnitVector(normV);
                    localX = new REXxyz(normV[0], normV[1], normV[2]);
                    localY = new REXxyz(0, 1.0, 0);
                    var normA = REXGeometry.CrossProduct(normV, localY.getDblArray());
                    normVector = new REXxyz(normA[0], normA[1], normA[2]);
                    // A Y start of −dimX/2 centres the plate's width dimX across the web.
                    startPoint = new REXxyz(xE, -Parameters.dimX / 2.0, yE);
                }
                else {
                    var dirV = new double[3] { 1.0, 0.0, 0.0 };
                    dirV = REXGeometry.RotateXYClockwiseManyPoints(dirV, Connection.beam.GetAngle());
                    var normV = REXGeometry.RotateXYClockwiseManyPoints(dirV, System.Math.PI / 2.0);
                    // The rotated planar vectors are mapped with components swapped, so their
                    // first component becomes z and their second becomes x.
                    localX = new REXxyz(dirV[1], 0.0, dirV[0]);
                    localY = new REXxyz(0.0, 1.0, 0.0);
                    normVector = new REXxyz(normV[1], 0.0, normV[0]);
                    startPoint = new REXxyz(Connection.beam.GetX(up) + Connection.frontPlate.GetDx(), -Parameters.dimX / 2.0, Connection.frontPlate.GetZ());
                }

                if (!up) {
                    normVector.x *= -1;
                    normVector.y *= -1;
                    normVector.z *= -1;
                }
                // dimY is laid along localX and dimX across along localY.
                var plate = new RectanglePlate(localX, localY, normVector, startPoint, Parameters.dimY, Parameters.dimX, Parameters.thick);
                plate.Material = GetMaterial(true);
                return plate.GetSolid();
            }
            return new REXCompoundSolid(); 
        }
    }
}
