/*
 * Models a steel column base connection as a set of part objects that each build their solid from
 * the shared parameter data. The parts are stacked vertically: foundation, base plate, bearing
 * plate, bearing, down plate, then anchors. Each part's GetDZ returns its bottom elevation by
 * asking the parts below for their elevation and adding their thickness. GetSolid then builds a
 * plate or an extrusion centred on the X/Y origin at that elevation. The connection object also
 * persists one element id, chosen by SerialContext, both to old binary streams and to Revit
 * extensible storage.
 */
using REX.Common;
using REX.Common.Revit.Parameters;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Steel.Connections;
using REX.Common.Revit.Steel;
using Autodesk.Revit.DB;
using REX.Common.Geometry;
using REX.Common.Steel.Connections;
using REX.API;
using System;
using System.Collections.Generic;
using System.Linq;

namespace REX.DSteelConnColumnB.Revit
{
    /// <summary>
    /// Owner of all part objects; every part holds a back reference to it and reaches sibling parts
    /// through it when computing its elevation.
    /// </summary>
    internal class ConnectionColumnB : REXSerializableObject, IREXRevitData
    {
        private const string Const_Column_Id="ColumnId";
        private const string Const_Connection_Id="ConnectionId";

        public Extension ThisMainExtension;
        /// <summary>
        /// Taken once from Ext.ThisData in the constructor; every part's Parameters property reads
        /// through this reference, so edits to the data are seen live by GetSolid.
        /// </summary>
        public Data Data;
        #region параметрические элементы соединения

        public ColumnCE Column;
        public FamilyInstance Instance;
        public Face Face;
        public REXxyz Point;
        public FundationCE Fundation;
        public DownPlateCE DownPlate;
        public BasePlateCE BasePlate;
        public WedgeCE  Wedge;
        public AnchorCE  Anchor;
        public AnchorPlateCE AnchorPlate;
        public AnchorWasherCE  AnchorWasher;
        public AnchorageCE  Anchorage;
        public StiffSimpleICE StiffSimpleI;
        public StiffTrapezoidICE  StiffTrapezoidI;
        public StiffSimplePinnedICE StiffSimplePinnedI;
        public StiffSimpleRCE StiffSimpleR;
        public StiffTrapezoidRCE  StiffTrapezoidR;
        public StiffSimpleOCE StiffSimpleO;
        public StiffSimplePinnedOCE  StiffSimplePinnedO;
        public TopPlateCE  TopPlate;
        public StiffenerCE  Stiffener;
        public AngleCE  Angle;
        public BearingPlateCE BearingPlate;
        public BearingCE  Bearing;
        
        /// <summary>
        /// Selects which id is persisted: COMPLEX stores ColumnId, COLUMN stores ConnectionId, and
        /// NONE stores nothing in any of the four load/save methods.
        /// </summary>
        public enum ESerialContextColumnB
        {
            COMPLEX=0,
            COLUMN,
            NONE            
        }; 
        public int  ConnectionId;
        public int  ColumnId;
        #endregion
        /// <summary>
        /// Must hold the same value when saving and loading; otherwise the reader expects a
        /// different id or storage key than the writer produced.
        /// </summary>
        public ESerialContextColumnB SerialContext = ESerialContextColumnB.NONE;
        public bool Serialized = false;
        /// <summary>
        /// Creates every part object here, so none of these fields is null after construction; the
        /// parts' GetDZ chains call each other and rely on that.
        /// </summary>
        public ConnectionColumnB(Extension Ext)
        {
            ThisMainExtension = Ext;
            Data = Ext.ThisData;
            #region Инициализация обеъктов
            Column = new ColumnCE(this);
            Fundation = new FundationCE(this);
            DownPlate = new DownPlateCE(this);
            BasePlate = new BasePlateCE(this);
            Wedge = new WedgeCE(this);
            Anchor = new AnchorCE(this);
            AnchorPlate = new AnchorPlateCE(this);
            AnchorWasher = new AnchorWasherCE(this);
            Anchorage = new AnchorageCE(this);
            StiffSimpleI = new StiffSimpleICE(this);
            StiffTrapezoidI = new StiffTrapezoidICE(this);
            StiffSimplePinnedI = new StiffSimplePinnedICE(this);
            StiffSimpleR = new StiffSimpleRCE(this);
            StiffTrapezoidR = new StiffTrapezoidRCE(this);
            StiffSimpleO = new StiffSimpleOCE(this);
            StiffSimplePinnedO = new StiffSimplePinnedOCE(this);
            TopPlate = new TopPlateCE(this);
            Stiffener = new StiffenerCE(this);
            Angle = new AngleCE(this);
            BearingPlate = new BearingPlateCE(this);
            Bearing = new BearingCE(this);
            #endregion
        }

        #region Соединение REXSerializableObject
        /// <summary>
        /// Процедура десериализации
        /// </summary>
        /// <param name="Data">поток для считывания данных</param>
        /// <param name="Version">Версия объекта удаленного соединения</param>
        /// <returns>true - успешная операция</returns>
        public override bool OnLoad(ref System.IO.BinaryReader Data, long Version)
        {
            // Only streams older than version 4 carry the id here, as exactly one Int32 that
            // mirrors OnSave; newer data is read through the extensible storage overload instead.
            if (Version<4)
            {
                switch (SerialContext)
                {
                    case ESerialContextColumnB.COMPLEX:
                        ColumnId=Data.ReadInt32();
                        break;
                    case ESerialContextColumnB.COLUMN:
                        ConnectionId=Data.ReadInt32();
                        break;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Процедура сериализации
        /// </summary>
        /// <param name="Data">поток для записи данных</param>
        /// <param name="Version">Текущая версия объекта удаленного соединения</param>
        /// <returns>true - успешная операция</returns>
        public override bool OnSave(ref System.IO.BinaryWriter Data, long Version)
        {
            // Writes a single Int32 only for versions below 4, matching what OnLoad reads for the
            // same SerialContext; NONE writes nothing.
            if (Version<4)
            {
                switch (SerialContext)
                {
                    case ESerialContextColumnB.COMPLEX:
                        Data.Write(ColumnId);
                        break;
                    case ESerialContextColumnB.COLUMN:
                        Data.Write(ConnectionId);
                        break;
                }
            }
            return true;
        }
        #endregion

        #region Реализация IREXRevitData - сохранение в хранилище Revit
        public bool OnLoad(REXExtensibleStorageReader Data)
        {
            // The serialization type (0 for COMPLEX, 1 for COLUMN) is set before reading so it
            // matches the type the writer set for that context; the stored ElementId is turned
            // back into a plain int through IntegerValue.
            switch (SerialContext)
            {
                case ESerialContextColumnB.COMPLEX:
                    Data.SetSerializationType((long)0);
                    ColumnId=Data.Read<ElementId>(Const_Column_Id).IntegerValue;
                    break;
                case ESerialContextColumnB.COLUMN:
                    Data.SetSerializationType((long)1);
                    ConnectionId=Data.Read<ElementId>(Const_Connection_Id).IntegerValue;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Wraps the int id in an ElementId under a context-specific key; OnLoad must use the same
        /// key and serialization type for the value to be found.
        /// </summary>
        public bool OnSave(REXExtensibleStorageWriter Data)
        {
            switch (SerialContext)
            {
                case ESerialContextColumnB.COMPLEX:
                    Data.SetSerializationType((long)0);
                    Data.Write<ElementId>(Const_Column_Id, new ElementId(ColumnId));
                    break;
                case ESerialContextColumnB.COLUMN:
                    Data.SetSerializationType((long)1);
                    Data.Write<ElementId>(Const_Connection_Id, new ElementId(ConnectionId));
                    break;
            }
            return true;
        }
        #endregion
    }
    /// <summary>
    /// Common base for the parts: it keeps the owning connection and the fixed parameter name that
    /// each subclass constructor assigns to paramMaterialName.
    /// </summary>
    internal abstract class ConnectionColumnBElement
    {
        protected string paramMaterialName;
        public ConnectionColumnB Connection;
        public ConnectionColumnBElement(ConnectionColumnB conn)
        {
            Connection=conn;
        }
        /// <summary>
        /// Получить название материала элемента
        /// </summary>
        /// <param name="param">true - если указано имя параметра</param>
        /// <returns></returns>
        public virtual string GetMaterial(bool param)
        {
            // Parts that do not override this return an empty material name for both values of
            // param.
            return "";
        }
    }
    
    /// <summary>
    /// Column part: it contributes no geometry, and its material comes from the column data rather
    /// than from its own parameters.
    /// </summary>
    internal class ColumnCE : ConnectionColumnBElement, IConnectElement
    {
        /// <summary>
        /// Ссылка на базовый класс колонны
        /// </summary>
        public FamilyInstance Instance;
        public REXElement Element;
        public ColumnCE(ConnectionColumnB conn) : base(conn)
        {
            paramMaterialName="Material - column";
        }
        /// <summary>
        /// Получение формы элемента в соединении 
        /// </summary>
        /// <returns>Объемное тело элемента</returns>
        public REXSolid GetSolid()
        {
            // Returns an empty compound solid rather than null, so the column adds no geometry but
            // still yields a usable object.
            return new REXCompoundSolid();
        }
        public override string GetMaterial(bool param)
        {
            return param? paramMaterialName : Connection.Data.Column.materialName;
        }
    }
    /// <summary>
    /// Foundation block under the plates: its height tg is added to the elevation of every part
    /// that sits on it, but only while Exists is true.
    /// </summary>
    internal class FundationCE : ConnectionColumnBElement, IConnectElement
    {
        /// <summary>
        /// When false, GetSolid returns null and the parts above start at elevation 0 instead of at
        /// tg.
        /// </summary>
        public bool Exists = false;
        public FundationCE(ConnectionColumnB conn) : base(conn)
        {
            paramMaterialName="Material - fundation";
        }
        /// <summary>
        /// Base of the whole vertical stack, fixed at 0; every other GetDZ chain ends here.
        /// </summary>
        public double GetDZ()
        {
            return 0;
        }
        public Data.FootParams Parameters
        {
            get
            {
                return Connection.Data.Foot;
            }
        }
        /// <summary>
        /// Builds a frustum between a plane at z=0, widened by tg on every side, and the down plate
        /// footprint at z=tg. Example: a 400x300 down plate with tg=50 gives a 500x400 plane at z=0
        /// and a 400x300 plane at z=50, both centred on the origin.
        /// </summary>
        public REXSolid GetSolid()
        {
            if (!Exists) return null;
            // tg serves both as the side margin and as the height of the block.
            double margin=Parameters.tg;
            REXxyz xdir=new REXxyz(1, 0, 0), ydir=new REXxyz(0, 1, 0), zdir=new REXxyz(0, 0, 1);
            double dx=0.5*Connection.DownPlate.Parameters.length,
                   dy=0.5*Connection.DownPlate.Parameters.width;
            REXxyz origin=new REXxyz(-dx-margin, -dy-margin, GetDZ());
            double length=Connection.DownPlate.Parameters.length+2*margin,
                   width=Connection.DownPlate.Parameters.width+2*margin;
            
            RectanglePlate topPlane=new RectanglePlate(xdir, ydir, zdir, origin, 
                                                       length, width, 0);
            origin=new REXxyz(-dx, -dy, GetDZ()+margin);
            length=Connection.DownPlate.Parameters.length;
            width=Connection.DownPlate.Parameters.width;
            RectanglePlate botPlane=new RectanglePlate(xdir, ydir, zdir, origin, 
                                                       length, width, 0);
            TrapezoidPlate fundation=new TrapezoidPlate(topPlane, botPlane);
            return fundation.GetSolid();
        }
        public override string GetMaterial(bool param)
        {
            return param? paramMaterialName : Parameters.materialName;
        }
    }
    internal sealed class BearingPlateCE : ConnectionColumnBElement, IConnectElement
    {
        public BearingPlateCE(ConnectionColumnB conn) : base(conn)
        {
            paramMaterialName="Material - bearing plate";
        }
        public Data.BearParams Parameters
        {
            get
            {
                return Connection.Data.Bearing.Plate;
            }
        }

        /// <summary>
        /// Sits on top of the base plate if there is one, otherwise on the foundation top. Example:
        /// foundation tg=50 and a 20 mm base plate give 50+20=70; with no base plate and no
        /// foundation the result is 0.
        /// </summary>
        public double GetDZ()
        {
            if (Connection.BasePlate.Exists)
                return Connection.BasePlate.GetDZ()
                       +Connection.BasePlate.Parameters.thick;
            double dz=Connection.Fundation.GetDZ();
            if (Connection.Fundation.Exists) dz+=Connection.Fundation.Parameters.tg;
            return dz;
        }
        public REXSolid GetSolid()
        {
            // Length or width at or below EpsilonLength means there is no bearing plate, and null
            // is returned.
            if ((Parameters.length>REXGeometry.EpsilonLength)
                &&(Parameters.width>REXGeometry.EpsilonLength))
            {
                REXxyz origin=new REXxyz(-0.5*Parameters.length,
                                         -0.5*Parameters.width,
                                         GetDZ());
                REXxyz xdir=new REXxyz(1, 0);
                REXxyz ydir=new REXxyz(0, 1);
                REXxyz zdir=new REXxyz(0, 0, 1);
                return new RectanglePlate(xdir, ydir, zdir, origin,
                                          Parameters.length, Parameters.width,
                                          Parameters.thick).GetSolid();
            }
            return null;
        }
        public override string GetMaterial(bool param)
        {
            return param ? paramMaterialName : Parameters.materialName;
        }
    }
    /// <summary>
    /// Bearing part placed on top of the bearing plate; its solid also includes the bearing plate
    /// solid.
    /// </summary>
    internal class BearingCE : ConnectionColumnBElement, IConnectElement
    {
        public BearingCE(ConnectionColumnB conn) : base(conn)
        {
            paramMaterialName="Material - bearing";
        }
        public bool Exists
        {
            get
            {
                return Parameters.Exists;
            }
        }
        
        public Data.BearingParams Parameters
        {
            get
            {
                return Connection.Data.Bearing;
            }
            set
            {
                Connection.Data.Bearing=value;
            }
        }
        /// <summary>
        /// Top of the bearing plate. Example: bearing plate at 70 with thick 10 gives 80.
        /// </summary>
        public double GetDZ()
        {
            return Connection.BearingPlate.GetDZ()
                   +Connection.BearingPlate.Parameters.thick;
        }
        /// <summary>
        /// Collects the bearing plate and the bearing into one compound solid and tags each with
        /// its fixed parameter name; if both are too small the compound is returned empty rather
        /// than null.
        /// </summary>
        public REXSolid GetSolid()
        {
            REXCompoundSolid solid=new REXCompoundSolid();
            REXSolid sol=Connection.BearingPlate.GetSolid();
            if (sol!=null) {
                sol.SetMaterial(Connection.BearingPlate.GetMaterial(true));
                solid.AddSolid(sol);
            }
            // The bearing's own plate is skipped when its length or width does not exceed
            // EpsilonLength.
            if ((Parameters.length>REXGeometry.EpsilonLength)
                &&(Parameters.width>REXGeometry.EpsilonLength))
            {
                REXxyz origin=new REXxyz(-0.5*Parameters.length,
                                         -0.5*Parameters.width,
                                         GetDZ());
                REXxyz xdir=new REXxyz(1, 0);
                REXxyz ydir=new REXxyz(0, 1);
                REXxyz zdir=new REXxyz(0, 0, 1);
                sol=new RectanglePlate(xdir, ydir, zdir, origin,
                                       Parameters.length, Parameters.width,
                                       Parameters.thick).GetSolid();
                if (sol!=null) {
                    sol.SetMaterial(paramMaterialName);
                    solid.AddSolid(sol);
                }
            }
            return solid;
        }
        public override string GetMaterial(bool param)
        {
            return param ? paramMaterialName : Parameters.materialName;
        }
    }
    internal class DownPlateCE : ConnectionColumnBElement, IConnectElement
    {
        public DownPlateCE(ConnectionColumnB conn) : base(conn)
        {
            paramMaterialName="Material - down plate";
        }
        public Data.PlateParams Parameters
        {
            get
            {
                return Connection.Data.Plates.Down;
            }
        }

        /// <summary>
        /// Priority order: on the bearing if it exists, else on the base plate, else on the
        /// foundation top. Example: a bearing at 80 with thick 15 gives 95 whatever the base plate
        /// is.
        /// </summary>
        public double GetDZ()
        {
            if (Connection.Bearing.Exists)
                return Connection.Bearing.GetDZ()+Connection.Bearing.Parameters.thick;
            else if (Connection.BasePlate.Exists)
                return Connection.BasePlate.GetDZ()+Connection.BasePlate.Parameters.thick;
            double dz=Connection.Fundation.GetDZ();
            if (Connection.Fundation.Exists) dz+=Connection.Fundation.Parameters.tg;
            return dz;
        }
        /// <summary>
        /// Always builds the plate centred on the origin at GetDZ, with no size check.
        /// </summary>
        public REXSolid GetSolid()
        {
            REXxyz origin=new REXxyz(-0.5*Parameters.length,
                                    -0.5*Parameters.width,
                                    GetDZ());
            REXxyz xdir=new REXxyz(1, 0, 0);
            REXxyz ydir=new REXxyz(0, 1, 0);
            REXxyz zdir=new REXxyz(0, 0, 1);
            REXSolid solid=new RectanglePlate(xdir, ydir, zdir, origin,
                                              Parameters.length, Parameters.width,
                                              Parameters.thick).GetSolid();
            if (solid!=null) {
                solid.SetMaterial(paramMaterialName);
            }
            return solid;
        }
        public override string GetMaterial(bool param)
        {
            return param ? paramMaterialName : Parameters.materialName;
        }
    }
    internal class BasePlateCE : ConnectionColumnBElement, IConnectElement
    {
        public BasePlateCE(ConnectionColumnB conn) : base(conn)
        {
            paramMaterialName="Material - base plate";
        }
        /// <summary>
        /// Follows Data.Plates.isBasePlate; when false, GetSolid returns null and the bearing plate
        /// and down plate skip the base plate thickness.
        /// </summary>
        public bool Exists
        {
            get
            {
                return Connection.Data.Plates.isBasePlate;
            }
        }
        
        public Data.PlateParams Parameters
        {
            get
            {
                return Connection.Data.Plates.Base;
            }
            set
            {
                Connection.Data.Plates.Base=value;
            }
        }
        
        /// <summary>
        /// Base plate bottom: the foundation top (tg) when the foundation exists, otherwise 0.
        /// </summary>
        public double GetDZ()
        {
            double dz=Connection.Fundation.GetDZ();
            if (Connection.Fundation.Exists) dz+=Connection.Fundation.Parameters.tg;
            return dz;
        }
        public REXSolid GetSolid()
        {
            if (!Exists) return null;            
            REXxyz origin=new REXxyz(-0.5*Parameters.length,
                                     -0.5*Parameters.width,
                                     GetDZ());
            REXxyz xdir=new REXxyz(1, 0, 0);
            REXxyz ydir=new REXxyz(0, 1, 0);
            REXxyz zdir=new REXxyz(0, 0, 1);
            REXSolid solid=new RectanglePlate(xdir, ydir, zdir, origin,
                                              Parameters.length, Parameters.width,
                                              Parameters.thick).GetSolid();
            if (solid!=null) {
                solid.SetMaterial(paramMaterialName);
            }
            return solid;
        }
        public override string GetMaterial(bool param)
        {
            return param ? paramMaterialName : Parameters.materialName;
        }
    }
    internal class WedgeCE : ConnectionColumnBElement, IConnectElement
    {
        public WedgeCE(ConnectionColumnB conn) : base(conn)
        {
            paramMaterialName="Material - wedge";
        }
        public Data.WedgeParams Parameters
        {
            get
            {
                return Connection.Data.Wedge;
            }
            set
            {
                Connection.Data.Wedge=value;
            }
        }
        public double GetDZ()
        {
            return 0;

        }
        /// <summary>
        /// Builds the wedge as either a square or a plus-shaped cross, rotated 45° about Z and
        /// extruded downward over Parameters.length.
        /// </summary>
        public REXExtrusion GetXSolid()
        {
            double thick=Parameters.thick,
                   width=Parameters.width;
            // Zero thickness and zero width together mean there is no wedge, so null is returned.
            if ((REXGeometry.IsZero(thick))&&
                (REXGeometry.IsZero(width))) return null;
            // A thickness without a width is treated as a square of that size: the thickness moves
            // into width and thick becomes 0.
            if ((!REXGeometry.IsZero(thick))&&
                (REXGeometry.IsZero(width)))
            {
                width=thick;
                thick=0;
            }
            // Equal thickness and width also collapse to the square case.
            if (REXGeometry.IsEqual(thick, width))
                thick=0;
            // length is the arm length on each side of the central thick strip. Example: width=100
            // and thick=20 give arms of 40, and sqrt2 is cos 45° ≈ 0.707.
            double length=(width-thick)*0.5, sqrt2=Math.Sqrt(2)*0.5;
            REXExtrusion XWedge=new REXExtrusion(Parameters.length, false);
            // dx and dy are chosen so that the cross centre lands on the X/Y origin. Example:
            // width 100, thick 20 gives dx=40·0.707≈28.3 and dy=60·0.707≈42.4; the local centre
            // (l+t/2, t/2) then maps to global (0,0).
            double dx=length*sqrt2, dy=(thick+length)*sqrt2,
                   dz=GetDZ();
            REXxyz xdir=new REXxyz( sqrt2, sqrt2, 0),
                   ydir=new REXxyz(-sqrt2, sqrt2, 0),
                   zdir=new REXxyz(0, 0, -1);
            // Square case: the contour starts at (-w/2,-w/2) in the rotated frame, so the square
            // is centred on the origin.
            if (REXGeometry.IsZero(thick))
            {
                length=width;
                XWedge.StartContour(new REXxyz(0, 0, 0), new REXxyz(-length*0.5, -length*0.5, 0), 
                                    xdir, ydir, zdir);
                XWedge.LineToX(length);
                XWedge.LineToY(length);
                XWedge.LineToX(-length);
                XWedge.LineToY(-length);
            }
            else
            {
                // Cross case: twelve segments trace the outline. The X moves sum to l+t+l-l-t-l=0
                // and the Y moves sum to -l+l+t+l-l-t=0, so the contour closes where it started.
                REXxyz origin = new REXxyz(-dx, -dy, dz);
                XWedge.StartContour(origin, new REXxyz(0, 0, 0),
                                    xdir, ydir, zdir);
                
                XWedge.LineToX(length);
                XWedge.LineToY(-length);
                XWedge.LineToX(thick);
                XWedge.LineToY(length);
                XWedge.LineToX(length);
                XWedge.LineToY(thick);
                XWedge.LineToX(-length);
                XWedge.LineToY(length);
                XWedge.LineToX(-thick);
                XWedge.LineToY(-length);
                XWedge.LineToX(-length);
                XWedge.LineToY(-thick);
            }
            return XWedge;
        }
        /// <summary>
        /// Builds the wedge from a named section's contour, extruded downward over
        /// Parameters.length.
        /// </summary>
        private REXExtrusion GetProfSolid()
        {
            REXExtrusion ret=new REXExtrusion(Parameters.length, false);
            // Returns null if the named section, its shape list or its first shape's element list
            // is missing or empty; only the first shape is used.
            ContentGenerator.Geometry.Contour_Section profile= Connection.ThisMainExtension.RevitFactory.GetContourSection(Parameters.section.name);
            if ((profile==null)||(profile.Shape==null)||(profile.Shape.Count<1)) return null;
            List<ContentGenerator.Geometry.ContourElem> shape=profile.Shape[0].ElemList;
            if ((shape==null)||(shape.Count==0)) return null;
            REXxyz p0=new REXxyz(0, 0, GetDZ());
            // The local axes map section X to global -Y and section Y to global +X, turning the
            // profile 90° in plan; zDir points down.
            REXxyz xdir=new REXxyz( 0, -1, 0),
                   ydir=new REXxyz( 1,  0, 0),
                   zDir=new REXxyz( 0,  0, -1);
            // The contour is opened at the start point of the first line or arc; each element then
            // appends its end point. Elements of any other type are skipped.
            bool started=false;
            foreach (ContentGenerator.Geometry.ContourElem elem in shape)
            {
                switch (elem.ElemType)
                {
                    case ContentGenerator.Geometry.EContElemType.LINE:
                        ContentGenerator.Geometry.ContourLine line=elem as ContentGenerator.Geometry.ContourLine;
                        if (!started)
                        {
                            ret.StartContour(p0, line.Start, xdir, ydir, zDir);
                            started=true;
                        }
                        ret.LineTo(line.End);
                        break;
                    case ContentGenerator.Geometry.EContElemType.ARC:
                        ContentGenerator.Geometry.ContourArc arc=elem as ContentGenerator.Geometry.ContourArc;
                        if (!started)
                        {
                            ret.StartContour(p0, arc.Start, xdir, ydir, zDir);
                            started=true;
                        }
                        // An arc is defined by its end point plus the middle point in the plane,
                        // which fixes the side on which it bulges.
                        ret.ArcTo(arc.End, arc.GetMiddlePoint(ContentGenerator.Geometry.ECoords.PLANE));
                        break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Type no gives null, prof uses the section contour and x uses the cross or square; any
        /// other type also gives null. A non-null result is tagged with the fixed parameter name.
        /// </summary>
        public REXSolid GetSolid()
        {
            if (Parameters.type==Data.WedgeParams.Types.no)
                return null;
            REXSolid ret=null;
            switch(Parameters.type)
            {
                case Data.WedgeParams.Types.prof:
                    ret=GetProfSolid();
                    break;
                case Data.WedgeParams.Types.x:
                    ret=GetXSolid();
                    break;
            }
            if (ret!=null)ret.SetMaterial(paramMaterialName);
            return ret;
        }
        public override string GetMaterial(bool param)
        {
            // The material value comes from the wedge section data, not from a plate parameter.
            return param ? paramMaterialName : Parameters.section.materialName;
        }
    }
    internal sealed class AnchorCE : ConnectionColumnBElement, IConnectElement
    {
        /// <summary>
        /// Plan position used by the parameterless GetSolid; it defaults to (0,0,0).
        /// </summary>
        public REXxyz Origin=new REXxyz();
        public AnchorCE(ConnectionColumnB conn) : base(conn)
        {
            paramMaterialName="Material - anchor";
        }
        public Data.AnchorParams Parameters
        {
            get
            {
                return Connection.Data.Anchors;
            }
            set
            {
                Connection.Data.Anchors=value;
            }
        }
        /// <summary>
        /// Looked up on every access from the bolt family matching Parameters.Bolts.diameterName.
        /// </summary>
        public double Diameter
        {
            get
            {
                return Connection.ThisMainExtension.RevitFactory.RevitData.GetFamilyBolt(Parameters.Bolts.diameterName).Parameters.Diameter;
            }
        }
        /// <summary>
        /// Top of the anchor: L1 above the top plate elevation if the top plate exists, otherwise
        /// L1 above the down plate elevation.
        /// </summary>
        public double GetDZ()
        {
            return Connection.TopPlate.Exists ?
                   Connection.TopPlate.GetDZ()+Parameters.Tigle.L1 :
                   Connection.DownPlate.GetDZ()+Parameters.Tigle.L1;
        }
        /// <summary>
        /// Approximates a round bar by a regular hexagon with circumradius radius. It starts at
        /// (radius,0) and steps 60° six times, so the last point (angle 2π) closes back on the
        /// start; the hexagon is extruded by t along z.
        /// </summary>
        private REXExtrusion GetHexExtrusion(REXxyz origin, double radius, REXxyz x, REXxyz y, REXxyz z, double t)
        {
            double angle=0;
            REXxyz pnt=new REXxyz(radius, 0);
            REXExtrusion ret=new REXExtrusion(t, false);
            ret.StartContour(origin, pnt, x, y, z);
            for (int i = 0; i<6; i++)
            {
                angle+=Math.PI/3;
                pnt.x=radius*Math.Cos(angle);
                pnt.y=radius*Math.Sin(angle);
                ret.LineTo(pnt);
            }
            return ret;
        }
        public REXSolid GetSolid(REXxyz origin, REXxyz x, REXxyz y, REXxyz z)
        {
            REXCompoundSolid solid=new REXCompoundSolid();
            double dr=0.5*Diameter;
            REXxyz p0=new REXxyz(origin.x, origin.y, GetDZ());
            REXxyz xd=new REXxyz(1, 0, 0), yd=new REXxyz(0, 1, 0), zd=new REXxyz(0, 0, -1);
            // The shaft runs downward from L1 above the reference plate to L2 below it. Example:
            // reference at 100, L1=30, L2=400 gives the span 130 down to -300.
            double t=Parameters.Tigle.L1+Parameters.Tigle.L2;
            REXExtrusion hex=GetHexExtrusion(p0, dr, xd, yd, zd, t);
            if (hex!=null)solid.AddSolid(hex);
            // Simple and plate anchors get a second straight piece that continues from the shaft
            // end, with length equal to the anchor plate thickness plus L3.
            if ((Parameters.Type==Data.AnchorParams.AnchorType.simple)||
                (Data.AnchorParams.AnchorType.plate==Parameters.Type))
            {
                p0.z=(Connection.TopPlate.Exists ?
                (Connection.TopPlate.GetDZ()-Parameters.Tigle.L2) :
                (Connection.DownPlate.GetDZ()-Parameters.Tigle.L2));
                REXExtrusion anchorPlate=GetHexExtrusion(p0, dr, xd, yd, zd, Connection.AnchorPlate.Parameters.thick+Parameters.Tigle.L3);
                if(anchorPlate!=null)solid.AddSolid(anchorPlate);

            }
            else if (Data.AnchorParams.AnchorType.rod==Parameters.Type)
            {
                // Rod anchors start the hook at the shaft end, L2 below the reference plate.
                p0.z=(Connection.TopPlate.Exists?
                      (Connection.TopPlate.GetDZ()-Parameters.Tigle.L2):
                      (Connection.DownPlate.GetDZ()-Parameters.Tigle.L2));
                double full_length=2*dr;
                // The hook is a half turn approximated by n_fl straight pieces, each one diameter
                // long, enough to cover a half circle of diameter L3. Example: L3=100 and a
                // diameter of 20 give ceil(157.08/20)=8 pieces, each turned by π/8=22.5°.
                int n_fl=(int)Math.Ceiling(0.5*Parameters.Tigle.L3*Math.PI/full_length);
                double da=Math.PI/n_fl;
                // dl=r·tan(da) is the overlap between neighbouring pieces at each bend; with r=10
                // and 22.5° it is about 4.14.
                double dl=dr*Math.Tan(da);
                double alpha=0;
                p0.z+=dl;
                for (int i = 0; i<n_fl; i++)
                {
                    // Only the sign of x.x steers the bend: a positive sign turns toward +X, a
                    // negative one toward -X, and zero leaves every piece pointing straight down.
                    alpha+=Math.Sign(x.x)*da;
                    xd=new REXxyz(Math.Cos(alpha), 0, Math.Sin(alpha));
                    zd=new REXxyz(Math.Sin(alpha), 0,-Math.Cos(alpha));
                    REXExtrusion halfHex=GetHexExtrusion(p0, dr, xd, yd, zd, full_length);
                    if (halfHex!=null)
                        solid.AddSolid(halfHex);
                    // Moves the start along the piece's own direction, which is zd, by its length
                    // minus the overlap, so the next piece starts near this one's end.
                    p0.x+=(full_length-dl)*Math.Sin(alpha);
                    p0.z-=(full_length-dl)*Math.Cos(alpha);                    
                }
                // After the full half turn the direction points upward, so the final straight leg
                // of length L4 rises back up.
                REXExtrusion fullHex=GetHexExtrusion(p0, dr, xd, yd, zd, Parameters.Tigle.L4);
                if (fullHex!=null)
                    solid.AddSolid(fullHex);
            }
            return solid;
        }
        /// <summary>
        /// Uses the stored Origin with the default axes; the positive x.x makes the rod hook bend
        /// toward +X.
        /// </summary>
        public REXSolid GetSolid()
        {
            return GetSolid(Origin, new REXxyz(1, 0, 0), new REXxyz(0, 1, 0), new REXxyz(0, 0, -1));
        }
        public override string GetMaterial(bool param)
        {
            return param? paramMaterialName : Parameters.Bolts.materialName;
        }
    }
    internal sealed class AnchorPlateCE : ConnectionColumnBElement, IConnectElement
    {
        public REXxyz Origin=new REXxyz();
        public AnchorPlateCE(ConnectionColumnB conn) : base(conn)
        {
            paramMaterialName="Material - anchor plate";
        }
        public Data.AnchorPlateParams Parameters
        {
            get
            {
                return Connection.Data.Anchors.AnchorPlate;
            }
            set
            {
                Connection.Data.Anchors.AnchorPlate=value;
            }
        }
        /// <summary>
        /// Bottom of the anchor plate: L2 and the plate thickness below the anchorage elevation.
        /// </summary>
        public double GetDZ()
        {
            return Connection.Anchorage.GetDZ()-Connection.Anchor.Parameters.Tigle.L2-Parameters.thick;
        }
        public REXSolid GetSolid(REXxyz origin)
        {
            // Only drawn when it exists and the anchor type is neither rod nor simple.
            if ((!Parameters.exist)||
                (Data.AnchorParams.AnchorType.rod==Connection.Anchor.Parameters.Type)||
                (Data.AnchorParams.AnchorType.simple==Connection.Anchor.Parameters.Type))
                return null;
            REXxyz lower=new REXxyz(origin.x, origin.y, GetDZ());
            REXxyz xdir=new REXxyz(1, 0, 0), ydir=new REXxyz(0, 1, 0), zdir=new REXxyz(0, 0, 1);
            REXSolid ret=null;
            // Tube plates are discs of diameter length centred on the given origin; rect plates
            // are shifted by half their length and width to centre them. Any other plate type
            // returns null. Both are extruded upward from the lower face.
            if (Parameters.type==Data.AnchorPlateParams.AnchorPlateType.tube)
            {
                REXExtrusion tubePlate=new REXExtrusion(Parameters.thick, false);
                tubePlate.StartContour(lower, zdir);
                tubePlate.Circle(0.5*Parameters.length);
                ret=tubePlate;
            }
            else if(Data.AnchorPlateParams.AnchorPlateType.rect==Parameters.type)
            {
                lower.x-=0.5*Parameters.length;
                lower.y-=0.5*Parameters.width;
                ret=new RectanglePlate(xdir, ydir, zdir, lower, Parameters.length, Parameters.width, Parameters.thick).GetSolid();
            }
            return ret;
        }
        public REXSolid GetSolid()
        {
            return GetSolid(Origin);
        }
        public override string GetMaterial(bool param)
        {
            return param ? paramMaterialName : Parameters.materialName;
        }
    }
}
