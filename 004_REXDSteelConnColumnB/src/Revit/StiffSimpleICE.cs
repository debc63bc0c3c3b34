/*
 * Builds the solid of simple vertical stiffener plates at an I-column base. One of three layouts
 * is used, chosen by a subtype, or a combination of them. Each layout calls GetSingleSolid, which
 * extrudes a plate profile by Thick starting on the top face of the down plate, once per plate,
 * with mirrored origins and axes. Height, length and thickness come from the simple or the complex
 * stiffener data, depending on the base stiffener type. Subtypes outside the known layouts are
 * handed to the pinned stiffener element.
 */
namespace REX.DSteelConnColumnB.Revit
{
    internal sealed class StiffSimpleICE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
    {
        public StiffSimpleICE(ConnectionColumnB conn)
            : base(conn)
        {
            paramMaterialName = "Material - stiff simple";
        }

        public Data.StiffParams Parameters
        {
            get { return Connection.Data.Stiffeners.simpleStiff; }
        }

        public Data.ComplexStiff ComplexParametrers
        {
            get { return Connection.Data.Stiffeners.complexStiff; }
            set { Connection.Data.Stiffeners.complexStiff = value; }
        }
        /// <summary>
        /// These three sizes switch to the complex stiffener data only when the base stiffener type
        /// is complex. Thick is also the extrusion depth in GetSingleSolid.
        /// </summary>
        public double Height
        {
            get
            {
                if (Connection.Data.BaseStiffTypes.stiffType ==
                    Data.BaseStiffTypesParams.StiffTypes.complex)
                {
                    return ComplexParametrers.height;
                }

                return Parameters.height;
            }
        }

        public double Length
        {
            get
            {
                if (Connection.Data.BaseStiffTypes.stiffType ==
                    Data.BaseStiffTypesParams.StiffTypes.complex)
                {
                    return ComplexParametrers.length;
                }

                return Parameters.length;
            }
        }

        public double Thick
        {
            get
            {
                if (Connection.Data.BaseStiffTypes.stiffType ==
                    Data.BaseStiffTypesParams.StiffTypes.complex)
                {
                    return ComplexParametrers.thickStiff;
                }

                return Parameters.thick;
            }
        }

        public double GetDZ()
        {
            // Stiffeners stand on the top face of the down plate.
            return (Connection.DownPlate.GetDZ() + Connection.DownPlate.Parameters.thick);
        }
        internal REX.Common.Geometry.REXSolid GetSingleSolid(REX.Common.Geometry.REXxyz origin, REX.Common.Geometry.REXxyz x, REX.Common.Geometry.REXxyz y, REX.Common.Geometry.REXxyz z, double length, double height)
        {
            // Callers reuse and change the same origin and axis objects between calls, so the
            // contour is started from separate instances.
            REX.Common.Geometry.REXxyz zx = new REX.Common.Geometry.REXxyz(x);
            REX.Common.Geometry.REXxyz zy = new REX.Common.Geometry.REXxyz(y);
            REX.Common.Geometry.REXxyz zz = new REX.Common.Geometry.REXxyz(z);
            REX.Common.Geometry.REXxyz zo = new REX.Common.Geometry.REXxyz(origin);
            REX.Common.Geometry.REXExtrusion solid = new REX.Common.Geometry.REXExtrusion(this.Thick, false);

            // The profile lies in the plane of the x and y arguments and is extruded along z by
            // Thick. Steps run along x for length, then up, then back, closing at the start.
            solid.StartContour(zo, new REX.Common.Geometry.REXxyz(), zx, zy, zz);
            solid.LineToX(length);
            // With a top plate the profile is a full length×height rectangle; without one, its top
            // outer corner is cut off using the simple data's cutVertical and cutHorizontal.
            if (Connection.TopPlate.Exists)
            {
                solid.LineToY(height);
                solid.LineToX(-length);
            }
            else
            {
                solid.LineToY(Parameters.cutVertical);
                solid.LineTo(new REX.Common.Geometry.REXxyz(Parameters.cutHorizontal, height));
                solid.LineToX(-Parameters.cutHorizontal);
            }
            solid.LineToY(-height);

            return solid;
        }

        internal REX.Common.Geometry.REXSolid jfst_0()
        {
            // Offset by half of Thick, the same thickness the plates are extruded by.
            double cw = 0.5 * Connection.Data.Column.Dimens.h;
            double cb = 0.5 * this.Thick;
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            REX.Common.Geometry.REXxyz origin = new REX.Common.Geometry.REXxyz(cw, -cb, GetDZ());

            REX.Common.Geometry.REXxyz x = new REX.Common.Geometry.REXxyz(1, 0);
            REX.Common.Geometry.REXxyz z = new REX.Common.Geometry.REXxyz(0, 0, 1);
            REX.Common.Geometry.REXxyz y = new REX.Common.Geometry.REXxyz(0, 1, 0);
            // Outstand per side beyond the column depth h; e.g. Length 400 and h 200 give 100 on
            // each side.
            double length = 0.5 * (this.Length - Connection.Data.Column.Dimens.h);
            double height = this.Height;
            // Axes are passed as (x, z, y), so the profile stands in the x–z plane and is extruded
            // along y.
            REX.Common.Geometry.REXSolid s = GetSingleSolid(origin, x, z, y, length, height);
            if (s != null)
                solid.AddSolid(s);
            origin.x = -cw;
            origin.y = -cb;
            // The second plate is the mirror across x=0, starting at the opposite flange and
            // running toward -x.
            x.x = -x.x;
            s = GetSingleSolid(origin, x, z, y, length, height);
            if (s != null)
                solid.AddSolid(s);

            return solid;
        }
        internal REX.Common.Geometry.REXSolid jfst_1()
        {
            double height = this.Height;
            double cw = 0.5 * this.Thick;
            double cb = 0.5 * Connection.Data.Column.Dimens.tw;
            // Plates run along y from each face of the web at ±tw/2; outstand is half of the
            // simple data's width minus tw, e.g. width 300 and tw 10 give 145.
            double length = 0.5 * (this.Parameters.width - Connection.Data.Column.Dimens.tw);
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            // The origin is offset by half of Thick in x, with the extrusion normal (-1,0,0)
            // pointing back across x=0.
            REX.Common.Geometry.REXxyz origin = new REX.Common.Geometry.REXxyz(cw, cb, GetDZ());
            REX.Common.Geometry.REXxyz x = new REX.Common.Geometry.REXxyz(0, 1, 0);
            REX.Common.Geometry.REXxyz z = new REX.Common.Geometry.REXxyz(0, 0, 1);
            REX.Common.Geometry.REXxyz y = new REX.Common.Geometry.REXxyz(-1, 0, 0);
            REX.Common.Geometry.REXSolid s = GetSingleSolid(origin, x, z, y, length, height);

            if (s != null)
                solid.AddSolid(s);
            origin.x = -cw;
            origin.y = -cb;
            // The second plate is point-mirrored: run direction and normal both flip, and it
            // starts from the other web face.
            x.y = -x.y;
            y.x = -y.x;
            s = GetSingleSolid(origin, x, z, y, length, height);
            if (s != null)
                solid.AddSolid(s);

            return solid;
        }
        internal REX.Common.Geometry.REXSolid jfst_2()
        {
            // Four plates, one at each flange tip (±h/2, ±bf/2), each running outward along y;
            // outstand is half of width minus bf.
            double cw = 0.5 * Connection.Data.Column.Dimens.h;
            double cb = 0.5 * Connection.Data.Column.Dimens.bf;
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            REX.Common.Geometry.REXxyz origin = new REX.Common.Geometry.REXxyz(cw, cb, GetDZ());
            REX.Common.Geometry.REXxyz x = new REX.Common.Geometry.REXxyz(0, 1, 0);
            REX.Common.Geometry.REXxyz z = new REX.Common.Geometry.REXxyz(0, 0, 1);
            REX.Common.Geometry.REXxyz y = new REX.Common.Geometry.REXxyz(-1, 0, 0);
            double length = 0.5 * (this.Parameters.width - Connection.Data.Column.Dimens.bf);
            double height = this.Height;
            REX.Common.Geometry.REXSolid s = GetSingleSolid(origin, x, z, y, length, height);
            if (s != null)
                solid.AddSolid(s);
            origin.x = -cw;
            // The four calls visit (+,+), (−,+), (−,−), (+,−). The normal flips whenever x changes
            // sign and the run direction flips whenever y changes sign, so the normal always
            // points toward x=0.
            y.x = 1;
            s = GetSingleSolid(origin, x, z, y, length, height);
            if (s != null)
                solid.AddSolid(s);
            origin.y = -cb;
            x.y = -1;
            s = GetSingleSolid(origin, x, z, y, length, height);
            if (s != null)
                solid.AddSolid(s);
            origin.x = cw;
            y.x = -1;
            s = GetSingleSolid(origin, x, z, y, length, height);
            if (s != null)
                solid.AddSolid(s);

            return solid;
        }
        public REX.Common.Geometry.REXSolid GetSolid()
        {
            REX.Common.Geometry.REXCompoundSolid solid = new REX.Common.Geometry.REXCompoundSolid();
            // For FIXED bases the simple data's subtype is cast into the pinned stiffener enum so
            // both cases share one switch. Otherwise the base's pinned stiffener type decides.
            switch (Connection.Data.Global.columnBaseType == REX.DSteelConnColumnB.Data.ColumnBaseType.FIXED ? 
                    (Data.BaseStiffTypesParams.PinnComplStiffTypes)Parameters.subType : Connection.Data.BaseStiffTypes.pinnComplStiffType)
            {
                case (Data.BaseStiffTypesParams.PinnComplStiffTypes)Data.StiffParams.SubTypes.jfst_0:
                    {
                        solid.AddSolid(jfst_0());
                        break;
                    }
                case (Data.BaseStiffTypesParams.PinnComplStiffTypes)Data.StiffParams.SubTypes.jfst_1:
                    {
                        solid.AddSolid(jfst_1());
                        break;
                    }
                case (Data.BaseStiffTypesParams.PinnComplStiffTypes)Data.StiffParams.SubTypes.jfst_2:
                    {
                        solid.AddSolid(jfst_2());
                        break;
                    }
                // jfst_3 to jfst_6 combine the basic layouts: 3 is 0+1, 4 is 0+2, 5 is 1+2, and 6
                // is all three.
                case (Data.BaseStiffTypesParams.PinnComplStiffTypes)Data.StiffParams.SubTypes.jfst_3:
                    {
                        solid.AddSolid(jfst_0());
                        solid.AddSolid(jfst_1());
                        break;
                    }
                case (Data.BaseStiffTypesParams.PinnComplStiffTypes)Data.StiffParams.SubTypes.jfst_4:
                    {
                        solid.AddSolid(jfst_0());
                        solid.AddSolid(jfst_2());
                        break;
                    }
                case (Data.BaseStiffTypesParams.PinnComplStiffTypes)Data.StiffParams.SubTypes.jfst_5:
                    {
                        solid.AddSolid(jfst_1());
                        solid.AddSolid(jfst_2());
                        break;
                    }
                case (Data.BaseStiffTypesParams.PinnComplStiffTypes)Data.StiffParams.SubTypes.jfst_6:
                    {
                        solid.AddSolid(jfst_0());
                        solid.AddSolid(jfst_1());
                        solid.AddSolid(jfst_2());
                        break;
                    }
                default:
                    // Any other value returns the pinned stiffener element's solid in place of
                    // this compound.
                    return this.Connection.StiffSimplePinnedI.GetSolid();
            }
            return solid;
        }

        public override string GetMaterial(bool param)
        {
            // With param false the material is taken from the Stiffener element; otherwise the
            // fixed label is returned.
            if (!param)
                return Connection.Stiffener.GetMaterial(param);
            return paramMaterialName;
        }
    }
}
