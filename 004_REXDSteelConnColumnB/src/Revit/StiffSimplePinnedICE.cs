using System;

namespace REX.DSteelConnColumnB.Revit
{
    internal sealed class StiffSimplePinnedICE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
    {
        public StiffSimplePinnedICE(ConnectionColumnB conn)
            : base(conn)
        {
            paramMaterialName = "Material - stiff simple";
        }

        public Data.PinnComplStiffParams Parameters
        {
            get { return Connection.Data.Stiffeners.pinnComplStiff; }
            set { Connection.Data.Stiffeners.pinnComplStiff = value;  }
        }
        public double GetDZ()
        {
            return (Connection.DownPlate.GetDZ() + Connection.DownPlate.Parameters.thick);
        }
        internal REX.Common.Geometry.REXSolid HorizontalStiffener()
        {
            // The horizontal plates sit at the top face of the down plate plus the data's length,
            // and their thickness runs downward because za points down.
            double z = GetDZ() + Parameters.length;
            double x = 0.5 * Connection.Data.Column.Dimens.h - Connection.Data.Column.Dimens.tf;
            double y = 0.5 * Connection.Data.Column.Dimens.bf;
            // The plates span the clear depth between flanges and half the flange width outside
            // the web; e.g. h 300, tf 15, bf 200 and tw 10 give 270 by 95.
            double height = Connection.Data.Column.Dimens.h - 2 * Connection.Data.Column.Dimens.tf;
            double length = 0.5 * (Connection.Data.Column.Dimens.bf - Connection.Data.Column.Dimens.tw);
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            REX.Common.Geometry.REXxyz o = new REX.Common.Geometry.REXxyz(-x, -y, z);
            REX.Common.Geometry.REXxyz xa = new REX.Common.Geometry.REXxyz(1, 0);
            REX.Common.Geometry.REXxyz ya = new REX.Common.Geometry.REXxyz(0, 1);
            REX.Common.Geometry.REXxyz za = new REX.Common.Geometry.REXxyz(0, 0, -1);
            REX.Common.Revit.Steel.Connections.RectanglePlate plate = new REX.Common.Revit.Steel.Connections.RectanglePlate(xa, ya, za, o, height, length, Parameters.thickHoriz);
            REX.Common.Geometry.REXSolid s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);
            // The second plate starts at the web face +tw/2, so the two plates cover -bf/2 to
            // -tw/2 and tw/2 to bf/2, leaving the web free.
            plate.Origin = new REX.Common.Geometry.REXxyz(-x, 0.5 * Connection.Data.Column.Dimens.tw, z);
            s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);

            return solid;
        }
        internal REX.Common.Geometry.REXSolid RDiag()
        {
            double z = GetDZ();
            double x = 0.5 * Parameters.width;
            double y = 0.5 * Connection.Data.Column.Dimens.bf;
            double height = Connection.Data.Column.Dimens.h - 2 * Connection.Data.Column.Dimens.tf;
            // The vertical rise is the horizontal plate's height, minus its thickness and minus
            // thick·√2/2.
            double l = Parameters.length - Parameters.thickHoriz - Parameters.thick * 0.5 * Math.Sqrt(2);

            // Horizontal run from x=width/2 out to the inner face of the flange.
            double width = 0.5 * (height - Parameters.width);
            // A zero run or rise would give a zero-length axis and divide by zero below, so no
            // plates are made.
            if (REX.Common.Geometry.REXGeometry.IsZero(width) || REX.Common.Geometry.REXGeometry.IsZero(l))
                return null;
            double length = Math.Sqrt(width * width + l * l);
            double thick = 0.5 * (Connection.Data.Column.Dimens.bf - Connection.Data.Column.Dimens.tw);

            // Unit axis along the diagonal; e.g. run 100 and rise 100 give length 141.4 and xa ≈
            // (0.707, 0, 0.707). za is perpendicular to it in the x–z plane.
            double xx = width / length;
            double zz = l / length;
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            REX.Common.Geometry.REXxyz o = new REX.Common.Geometry.REXxyz(x, -y, z);
            REX.Common.Geometry.REXxyz xa = new REX.Common.Geometry.REXxyz(xx, 0, zz);
            REX.Common.Geometry.REXxyz ya = new REX.Common.Geometry.REXxyz(0, 1);
            REX.Common.Geometry.REXxyz za = new REX.Common.Geometry.REXxyz(-xa.z, 0, xa.x); 
            REX.Common.Revit.Steel.Connections.RectanglePlate plate = new REX.Common.Revit.Steel.Connections.RectanglePlate(xa, ya, za, o, length, thick, Parameters.thick);
            REX.Common.Geometry.REXSolid s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);
            // The second plate is the first turned 180° about the vertical axis: it starts at (-x,
            // y), leans toward -x and runs along -y.
            plate.Origin = new REX.Common.Geometry.REXxyz(-x, y, z);
            plate.X = new REX.Common.Geometry.REXxyz(-xx, 0, zz);
            plate.Y = new REX.Common.Geometry.REXxyz(0, -1);
            plate.Z = new REX.Common.Geometry.REXxyz(plate.X.z, 0, -plate.X.x);
            s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);

            return solid;
        }
        internal REX.Common.Geometry.REXSolid LDiag()
        {
            double z = GetDZ();
            double x = 0.5 * Parameters.width;
            double y = 0.5 * Connection.Data.Column.Dimens.bf;
            double height = Connection.Data.Column.Dimens.h - 2 * Connection.Data.Column.Dimens.tf;
            double l = Parameters.length - Parameters.thickHoriz - Parameters.thick * 0.5 * Math.Sqrt(2);

            double width = 0.5 * (height - Parameters.width);
            if (REX.Common.Geometry.REXGeometry.IsZero(width) || REX.Common.Geometry.REXGeometry.IsZero(l))
                return null;
            double length = Math.Sqrt(width * width + l * l);
            double thick = 0.5 * (Connection.Data.Column.Dimens.bf - Connection.Data.Column.Dimens.tw);

            double xx = width / length;
            double zz = l / length;
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            // Mirror of RDiag across x=0: it starts at -x and leans toward -x, and its copy at (x,
            // y) leans toward +x.
            REX.Common.Geometry.REXxyz o = new REX.Common.Geometry.REXxyz(-x, -y, z);
            REX.Common.Geometry.REXxyz xa = new REX.Common.Geometry.REXxyz(-xx, 0, zz);
            REX.Common.Geometry.REXxyz ya = new REX.Common.Geometry.REXxyz(0, 1);
            REX.Common.Geometry.REXxyz za = new REX.Common.Geometry.REXxyz(xa.z, 0, -xa.x);
            REX.Common.Revit.Steel.Connections.RectanglePlate plate = new REX.Common.Revit.Steel.Connections.RectanglePlate(xa, ya, za, o, length, thick, Parameters.thick);
            REX.Common.Geometry.REXSolid s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);
            plate.Origin = new REX.Common.Geometry.REXxyz(x, y, z);
            plate.X = new REX.Common.Geometry.REXxyz(xx, 0, zz);
            plate.Y = new REX.Common.Geometry.REXxyz(0, -1);
            plate.Z = new REX.Common.Geometry.REXxyz(-plate.X.z, 0, plate.X.x);
            s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);

            return solid;
        }
        internal REX.Common.Geometry.REXSolid LI()
        {
            double z = GetDZ();
            double x = 0.5 * Parameters.width;
            double y = 0.5 * Connection.Data.Column.Dimens.tw;
            double width = 0.5 * (Connection.Data.Column.Dimens.bf - Connection.Data.Column.Dimens.tw);
            // Vertical plates rise from the down plate to the underside of the horizontal plates.
            // They stand at x=±width/2 and reach from the web face to the flange tip.
            double length = Parameters.length - Parameters.thickHoriz;

            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            REX.Common.Geometry.REXxyz o = new REX.Common.Geometry.REXxyz(x, -y, z);
            REX.Common.Geometry.REXxyz xa = new REX.Common.Geometry.REXxyz(0, -1);
            REX.Common.Geometry.REXxyz ya = new REX.Common.Geometry.REXxyz(0, 0, 1);
            REX.Common.Geometry.REXxyz za = new REX.Common.Geometry.REXxyz(1, 0);
            REX.Common.Revit.Steel.Connections.RectanglePlate plate = new REX.Common.Revit.Steel.Connections.RectanglePlate(xa, ya, za, o, width, length, Parameters.thick);
            REX.Common.Geometry.REXSolid s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);
            // The copy sits on the other side of the web at (-x, tw/2), running along +y with its
            // thickness direction flipped.
            plate.Origin = new REX.Common.Geometry.REXxyz(-x, y, z);
            plate.X = new REX.Common.Geometry.REXxyz(0, 1);
            plate.Z = new REX.Common.Geometry.REXxyz(-1, 0);
            s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);

            return solid;
        }
        internal REX.Common.Geometry.REXSolid RI()
        {
            double z = GetDZ();
            double x = 0.5 * Parameters.width;
            double y = 0.5 * Connection.Data.Column.Dimens.tw;
            double length = Parameters.length - Parameters.thickHoriz;
            double width = 0.5 * (Connection.Data.Column.Dimens.bf - Connection.Data.Column.Dimens.tw);

            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            // Same plates as LI but with positions swapped: this first one stands at -x on the -y
            // side, and the copy at +x on the +y side.
            REX.Common.Geometry.REXxyz o = new REX.Common.Geometry.REXxyz(-x, -y, z);
            REX.Common.Geometry.REXxyz xa = new REX.Common.Geometry.REXxyz(0, -1);
            REX.Common.Geometry.REXxyz ya = new REX.Common.Geometry.REXxyz(0, 0, 1);
            REX.Common.Geometry.REXxyz za = new REX.Common.Geometry.REXxyz(-1, 0);
            REX.Common.Revit.Steel.Connections.RectanglePlate plate = new REX.Common.Revit.Steel.Connections.RectanglePlate(xa, ya, za, o, width, length, Parameters.thick);
            REX.Common.Geometry.REXSolid s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);
            plate.Origin = new REX.Common.Geometry.REXxyz(x, y, z);
            plate.X = new REX.Common.Geometry.REXxyz(0, 1);
            plate.Z = new REX.Common.Geometry.REXxyz(1, 0);
            s = plate.GetSolid();
            if (s != null)
                solid.AddSolid(s);

            return solid;
        }

        public REX.Common.Geometry.REXSolid GetSolid()
        {
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();

            // The horizontal pair is added before the switch, but the default case returns null,
            // which discards it.
            solid.AddSolid(HorizontalStiffener());

            switch (Connection.Data.BaseStiffTypes.pinnComplStiffType)
            {
                case Data.BaseStiffTypesParams.PinnComplStiffTypes.LRdiag:
                    {
                        solid.AddSolid(RDiag());
                        solid.AddSolid(LDiag());
                        break;
                    }
                case Data.BaseStiffTypesParams.PinnComplStiffTypes.Rdiag:
                    {
                        solid.AddSolid(RDiag());
                        break;
                    }
                case Data.BaseStiffTypesParams.PinnComplStiffTypes.Ldiag:
                    {
                        solid.AddSolid(LDiag());
                        break;
                    }
                case Data.BaseStiffTypesParams.PinnComplStiffTypes.LRI:
                    {
                        solid.AddSolid(LI());
                        solid.AddSolid(RI());
                        break;
                    }
                case Data.BaseStiffTypesParams.PinnComplStiffTypes.RI:
                    {
                        solid.AddSolid(RI());
                        break;
                    }
                case Data.BaseStiffTypesParams.PinnComplStiffTypes.LI:
                    {
                        solid.AddSolid(LI());
                        break;
                    }
                default:
                    return null;
            }
            return solid;
        }

        public override string GetMaterial(bool param)
        {
            // With param false the material comes from the Stiffener element; otherwise the fixed
            // label is returned.
            if (!param)
                return Connection.Stiffener.GetMaterial(param);
            return paramMaterialName;
        }
    }
}
