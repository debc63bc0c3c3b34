/*
 * Builds the 3D solid of one rectangular anchor washer for the column base and reports its
 * material. Size and material come from the washer entry in the connection's shared anchor data,
 * which the Parameters property reads and writes directly. The washer's height is taken from the
 * anchorage, so it sits at the same level as the anchors. GetSolid centres the plate on an x/y
 * point, and the parameterless overload uses the Origin field.
 */
namespace REX.DSteelConnColumnB.Revit
{
    internal sealed class AnchorWasherCE : ConnectionColumnBElement, REX.Common.Revit.Steel.Connections.IConnectElement
    {
        public REX.Common.Geometry.REXxyz Origin = new REX.Common.Geometry.REXxyz();

        public AnchorWasherCE(ConnectionColumnB conn)
            : base(conn)
        {
            paramMaterialName = "Material - anchor washer";
        }

        #region public
        #region properties
        public Data.WashersParams Parameters
        {
            get { return Connection.Data.Anchors.Washer; }
            set { Connection.Data.Anchors.Washer = value; }
        }
        #endregion
        #region methods
        public double GetDZ()
        {
            return Connection.Anchorage.GetDZ();
        }
        public REX.Common.Geometry.REXSolid GetSolid(REX.Common.Geometry.REXxyz origin)
        {
            // Only x and y of the given origin are used; z always comes from GetDZ, so any z the
            // caller passes is ignored.
            REX.Common.Geometry.REXxyz o = new REX.Common.Geometry.REXxyz(origin.x, origin.y, GetDZ());
            REX.Common.Geometry.REXxyz x = new REX.Common.Geometry.REXxyz(1, 0, 0);
            REX.Common.Geometry.REXxyz y = new REX.Common.Geometry.REXxyz(0, 1, 0);
            REX.Common.Geometry.REXxyz z = new REX.Common.Geometry.REXxyz(0, 0, 1);
            // Moves the plate corner back by half the size so the washer is centred on the origin
            // point; e.g. length 100 and width 80 at (0,0) give a corner at (-50,-40).
            o.x -= 0.5 * Parameters.length;
            o.y -= 0.5 * Parameters.width;
            REX.Common.Revit.Steel.Connections.RectanglePlate plate = new REX.Common.Revit.Steel.Connections.RectanglePlate(x, y, z, o, Parameters.length, Parameters.width, Parameters.thick);
            return plate.GetSolid();
        }
        public REX.Common.Geometry.REXSolid GetSolid()
        {
            return GetSolid(Origin);
        }
        /// <summary>
        /// With param true it returns the fixed label set in the constructor; with false it returns
        /// the material name stored in the washer data.
        /// </summary>
        public override string GetMaterial(bool param)
        {
            if (!param)
                return Parameters.materialName;
            return paramMaterialName;
        }
        #endregion
        #endregion
    }
}
