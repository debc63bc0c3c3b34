/*
 * Holds the full parameter set of a column base connection and moves it between memory, a binary
 * stream, Revit extensible storage and content databases. The constructor creates every nested
 * block. OnSetDefaults fills them with placeholder values. OnSave and OnLoad walk the blocks in
 * one fixed order that must match on both sides, and VersionLoaded decides which optional parts
 * are read. Names of materials, bolts and sections are written under the KEY_ entries and come
 * back into each block's ContentList on load. ConvertContent2Context turns those entries into
 * local names, loads the matching databases, and VerifyContent then swaps any name not offered by
 * the availability lists for the list's first entry.
 */
using System;
using System.IO;

using REX.Common.Robot.Tools;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Steel.Connections;
using REX.API.Steel;
using Autodesk.REX.Framework;
using REX.Common.Revit.Parameters;

namespace REX.DSteelConnColumnB
{
    public partial class Data : REXConnectionData<Data>, REX.Common.Revit.Parameters.IREXRevitData
    {
        /// <summary>
        /// Kept so the copy constructor can build the new instance on the same extension before
        /// loading the copied values into it.
        /// </summary>
        internal REXExtension Ext { get; private set; }

        /// <summary>
        /// The values are distinct bits, and OnSave and OnLoad test them with &amp;. A context of 3
        /// therefore handles both parts: CONNECTION covers every parameter block, and ADDITIONAL
        /// covers only AdditionalParameters.
        /// </summary>
        public enum ESerializeContext { CONNECTION = 1, ADDITIONAL = 2 };

        /// <summary>
        /// Stored in Global.columnBaseType and serialized as an Int16, so new values must go at the
        /// end to keep stored numbers meaningful.
        /// </summary>
        public enum ColumnBaseType { FIXED, PINNED };

        #region Parameters

        /// <summary>
        /// Dictionary keys shared by all nested blocks. Each block registers only the keys it uses,
        /// in its constructor, and the two ConvertContent2 methods index ContentList with them. The
        /// quoted "KEY_..." strings in the member lists are separate serialized member names that
        /// map onto these keys.
        /// </summary>
        internal const string KEY_DIAMETER_NAME = "diameter name";
        internal const string KEY_CLASS_NAME = "class name";
        internal const string KEY_MATERIAL_NAME = "material name";
        internal const string KEY_SECTION_MATERIAL_NAME = "section material name";
        internal const string KEY_SECTION_NAME = "section name";

        public int GeomGroupsCount = 0;

        public GlobalParams Global = null;

        public SectionParams Column = null;
        public SectionShapeTypeParams SectionShapeType = null;

        //details
        public BaseStiffTypesParams BaseStiffTypes = null;
        public PlatesParams Plates = null;
        public StiffenersParams Stiffeners = null;
        public FootParams Foot = null;
        public BearingParams Bearing;
        public WeldsParams Welds;
        public AnchorParams Anchors;
        public WedgeParams Wedge;
        public ParamsEC32 EC32Params;
        public ParamsPN90 PN90Params;
        public ParamsCM66 CM66Params;
        public AnglesParams Angles;
        public ConnectionTypeParams ConnectionType;

        /// <summary>
        /// Left null by the constructor. OnSave writes it only when it is set, and the
        /// extensible-storage methods use it only if it also implements IREXRevitData.
        /// </summary>
        public REXSerializableObject AdditionalParameters;
        public ESerializeContext SerializeContext;
        /// <summary>
        /// Column has no ContentList entry here, so this string holds the general-content form of
        /// the column material. It is the first item written to and read from the stream.
        /// </summary>
        public string ColumnSectionContent = "default";
        #endregion

        #region Constructors

        /// <summary>
        /// Every block is created here, so OnSetDefaults and the serialization methods can
        /// dereference them without null checks. Only AdditionalParameters stays null.
        /// </summary>
        public Data(REXExtension Ext)
            : base(Ext)
        {
            this.Ext = Ext;
            // Written format version; sub-blocks test it (Version > 1, > 2, > 4; > 5: the foot) to
            // choose which members are read, so raising it needs matching branches on load.
            VersionCurrent = 6;

            // CONNECTION by default, so a plain save or load handles only the parameter blocks.
            SerializeContext = ESerializeContext.CONNECTION;

            Global = new GlobalParams();

            SectionShapeType = new SectionShapeTypeParams();

            Column = new SectionParams();

            Plates = new PlatesParams();
            BaseStiffTypes = new BaseStiffTypesParams();

            Stiffeners = new StiffenersParams();

            Anchors = new AnchorParams();
            Foot = new FootParams();
            Bearing = new BearingParams();
            Welds = new WeldsParams();
            Wedge = new WedgeParams();

            CM66Params = new ParamsCM66();
            PN90Params = new ParamsPN90();
            EC32Params = new ParamsEC32();

            ConnectionType = new ConnectionTypeParams();
            Angles = new AnglesParams();
        }

        /// <summary>
        /// Makes a deep copy through a serialization round trip. d is written to an in-memory
        /// writer, the bytes are turned into a string array, and a reader over that array loads
        /// them into this freshly built instance. Members outside the stream, such as the
        /// availability arrays, Location and Ext, come from this(d.Ext) and not from d.
        /// </summary>
        public Data(Data d)
            : this(d.Ext)
        {
            //BinaryWriter
            BinaryWriter lwData = REXSerialization.CreateBinaryWriter();
            d.Save(ref lwData, DataMode.Save);

            //BinaryReader
            string[] slsData = new string[1];
            REXSerialization.SaveToString(ref slsData, lwData);
            BinaryReader lrData = REXSerialization.CreateBinaryReader(ref slsData);
            // Loads through the base class, which calls OnLoad on this instance with the version
            // taken from the copied stream.
            base.Load(ref lrData, DataMode.Load);
        }


        #endregion
        /// <summary>
        /// Writes "default" into slot 0 of the one-element availability arrays created by
        /// GlobalParams. VerifyContent falls back to array[0], so any unknown name resolves to this
        /// placeholder until real lists are assigned.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            string def = "default";
            Global.defComponentMaterialName = def;
            Global.availableMaterials[0] = def;
            Global.availableConcrets[0] = def;
            Global.availableBoltDiameters[0] = def;
            Global.availableBoltsClasses[0] = def;
            Global.availableAnchorBoltDiameters[0] = def;
            Global.availableAnchorBoltsClasses[0] = def;

            SectionShapeType.sectionShapeType = SectionShapeTypeParams.SectionShapeType.I;

            Column.materialName = def;

            Plates.Up.materialName = def;
            Plates.Up.length = 0;
            Plates.Up.width = 0;
            Plates.Up.thick = 0;
            Plates.Down.materialName = def;
            Plates.Down.length = 0;
            Plates.Down.width = 0;
            Plates.Down.thick = 0;
            Plates.Base.materialName = def;
            Plates.Base.length = 0;
            Plates.Base.width = 0;
            Plates.Base.thick = 0;
            Plates.isBasePlate = false;

            BaseStiffTypes.pinnCompl = BaseStiffTypesParams.PinnCompls.none;
            BaseStiffTypes.isUpperPlate = false;
            BaseStiffTypes.stiffType = BaseStiffTypesParams.StiffTypes.none;

            Stiffeners.simpleStiff.subType = StiffParams.SubTypes.jfst_0;
            Stiffeners.simpleStiff.height = 0;
            Stiffeners.simpleStiff.length = 0;
            Stiffeners.simpleStiff.thick = 0;
            Stiffeners.simpleStiff.width = 0;
            Stiffeners.simpleStiff.cutHorizontal = 0;
            Stiffeners.simpleStiff.cutVertical = 0;

            Stiffeners.trapezoidStiff.subType = StiffParams.SubTypes.jfst_0;
            Stiffeners.trapezoidStiff.height = 0;
            Stiffeners.trapezoidStiff.length = 0;
            Stiffeners.trapezoidStiff.thick = 0;
            Stiffeners.trapezoidStiff.width = 0;
            Stiffeners.trapezoidStiff.cutHorizontal = 0;
            Stiffeners.trapezoidStiff.cutVertical = 0;

            Stiffeners.complexStiff.height = 0;
            Stiffeners.complexStiff.length = 0;
            Stiffeners.complexStiff.thickStiff = 0;
            Stiffeners.complexStiff.thickPlateHor = 0;

            Stiffeners.pinnComplStiff.length = 0;
            Stiffeners.pinnComplStiff.width = 0;
            Stiffeners.pinnComplStiff.thick = 0;
            Stiffeners.pinnComplStiff.thickHoriz = 0;

            // The anchor plate starts at a small non-zero size, 0.1 × 0.1 × 0.01, while the other
            // plates, stiffeners and feet start at zero.
            Anchors.AnchorPlate.exist = false;
            Anchors.AnchorPlate.length = 0.1;
            Anchors.AnchorPlate.width = 0.1;
            Anchors.AnchorPlate.thick = 0.01;
            Anchors.AnchorPlate.materialName = def;

            Anchors.Bolts.className = def;
            Anchors.Bolts.diameterName = def;
            Anchors.Washer.materialName = def;
            Anchors.Bolts.materialName = def;

            Foot.materialName = def;
            Foot.length = 0;
            Foot.width = 0;
            Foot.height = 0;
            Foot.tg = 0;

            Bearing.length = 0;
            Bearing.width = 0;
            Bearing.thick = 0;
            Bearing.materialName = def;
            Bearing.Plate.length = 0;
            Bearing.Plate.width = 0;
            Bearing.Plate.thick = 0;
            Bearing.Plate.materialName = def;
            Bearing.limitBearingThick = 0;

            Welds.aPlate = 0;
            Welds.aWedge = 0;
            Welds.aWasher = 0;
            Welds.aStiff = 0;
            Welds.aBearn = 0;
            Welds.aPlates = 0;
            Welds.isPlatesWeld = false;

            Wedge.type = WedgeParams.Types.prof;
            Wedge.height = 0;
            Wedge.length = 0;
            Wedge.width = 0;
            Wedge.thick = 0;

            // Each design code block gets its own defaults. For example, CM66 uses an automatic
            // steel-concrete coefficient and keeps 1.0 ready for manual mode.
            CM66Params.coeffPunchMethod = ParamsCM66.CoeffPunchMethods.lescouarch;
            CM66Params.steelConcrCoeffType = ParamsCM66.SteelConcrCoeffType.auto;
            CM66Params.manualSteelConcrCoeff = 1.0;

            PN90Params.calcModel = ParamsPN90.CalcModels.elastic;
            PN90Params.columnEndType = ParamsPN90.ColumnEndTypes.noFrez;

            EC32Params.frameType = ParamsEC32.FrameTypes.noSway;
            EC32Params.concreteType = ParamsEC32.ConcreteTypes.noCracked;
            EC32Params.columnLength = 5.0;
            EC32Params.charactResist = 0.0;
            EC32Params.frictionCoeff = 1.0;
            EC32Params.betaCoeff = 0.85;

            Angles.class_idx = 0;
            Angles.className = def;
            Angles.diam = def;
            Angles.diam_idx = 0;
            Angles.diameter = 0;
            Angles.l = 0;
            Angles.a = 0;
            Angles.e = 0;
            Angles.n = 0;
            Angles.materalName = def;
            Angles.material_idx = 0;
        }

        /// <summary>
        /// When Mode is Save, the context is forced to CONNECTION. An ordinary save therefore
        /// writes only the parameter blocks, and ADDITIONAL is written only in other modes whose
        /// context carries that flag.
        /// </summary>
        protected override bool OnSave(ref BinaryWriter Data)
        {
            if (Mode == DataMode.Save)
            {
                SerializeContext = ESerializeContext.CONNECTION;
            }

            // The compound &= does not short-circuit. Every block is written even after one
            // reports failure, and the method returns false if any of them failed.
            bool res = true;
            if ((SerializeContext & ESerializeContext.CONNECTION) > 0)
            {
                // This sequence is the stream layout. OnLoad reads the same items in the same
                // order, so a block added here must be read at the same position there, behind a
                // version check.
                Data.Write(this.ColumnSectionContent);
                SaveSectionParams(ref Column, ref Data, VersionCurrent);

                //common
                res &= Global.OnSave(ref Data, VersionCurrent);
                res &= SectionShapeType.OnSave(ref Data, VersionCurrent);

                //details
                res &= BaseStiffTypes.OnSave(ref Data, VersionCurrent);
                res &= Plates.OnSave(ref Data, VersionCurrent);
                res &= Stiffeners.OnSave(ref Data, VersionCurrent);
                res &= Bearing.OnSave(ref Data, VersionCurrent);
                res &= Welds.OnSave(ref Data, VersionCurrent);
                res &= Anchors.OnSave(ref Data, VersionCurrent);
                res &= Wedge.OnSave(ref Data, VersionCurrent);
                res &= EC32Params.OnSave(ref Data, VersionCurrent);
                res &= PN90Params.OnSave(ref Data, VersionCurrent);
                res &= CM66Params.OnSave(ref Data, VersionCurrent);
                res &= Angles.OnSave(ref Data, VersionCurrent);
                res &= ConnectionType.OnSave(ref Data, VersionCurrent);
                // Foot goes last. Streams written before it existed end at ConnectionType, and the
                // earlier blocks keep their positions for those readers.
                res &= Foot.OnSave(ref Data, VersionCurrent);
            }
            // A null AdditionalParameters is skipped even when the ADDITIONAL flag is set.
            if ((SerializeContext & ESerializeContext.ADDITIONAL) > 0 && AdditionalParameters != null)
            {
                res &= AdditionalParameters.OnSave(ref Data, VersionCurrent);
            }
            return res;
        }

        /// <summary>
        /// Mirrors OnSave item by item and passes VersionLoaded down, so each block can skip
        /// members that are missing from older streams.
        /// </summary>
        protected override bool OnLoad(ref BinaryReader Data)
        {
            if (Mode == DataMode.Load)
            {
                SerializeContext = ESerializeContext.CONNECTION;
            }

            bool res = true;

            if ((SerializeContext & ESerializeContext.CONNECTION) > 0)
            {
                ColumnSectionContent = Data.ReadString();
                LoadSectionParams(ref Column, ref Data, VersionLoaded);

                //common
                res &= Global.OnLoad(ref Data, VersionLoaded);
                res &= SectionShapeType.OnLoad(ref Data, VersionLoaded);

                //details
                res &= BaseStiffTypes.OnLoad(ref Data, VersionLoaded);
                res &= Plates.OnLoad(ref Data, VersionLoaded);
                res &= Stiffeners.OnLoad(ref Data, VersionLoaded);
                res &= Bearing.OnLoad(ref Data, VersionLoaded);
                res &= Welds.OnLoad(ref Data, VersionLoaded);
                res &= Anchors.OnLoad(ref Data, VersionLoaded);
                res &= Wedge.OnLoad(ref Data, VersionLoaded);
                res &= EC32Params.OnLoad(ref Data, VersionLoaded);
                res &= PN90Params.OnLoad(ref Data, VersionLoaded);
                res &= CM66Params.OnLoad(ref Data, VersionLoaded);
                res &= Angles.OnLoad(ref Data, VersionLoaded);
                res &= ConnectionType.OnLoad(ref Data, VersionLoaded);
                if (VersionLoaded > 5)
                    res &= Foot.OnLoad(ref Data, VersionLoaded);
            }
            if ((SerializeContext & ESerializeContext.ADDITIONAL) > 0)
            {
                AdditionalParameters.OnLoad(ref Data, VersionLoaded);
            }
            return res;
        }

        #region REX.Common.Revit.Parameters.IREXRevitData
        /// <summary>
        /// The lowest stream version whose extensible-storage data is read back. For example,
        /// VersionLoaded 3 makes OnLoad return true without touching the storage reader.
        /// </summary>
        public int EsSerializationVersion { get { return 4; } }

        /// <summary>
        /// Delegates to AdditionalParameters only when the stream is new enough and the object
        /// implements IREXRevitData. In every other case it reports success and reads nothing.
        /// </summary>
        public bool OnLoad(REXExtensibleStorageReader Data)
        {
            if (VersionLoaded >= EsSerializationVersion && AdditionalParameters != null)
            {
                var t = AdditionalParameters as IREXRevitData;
                if (t != null)
                {
                    return t.OnLoad(Data);
                }
            }
            return true;
        }

        /// <summary>
        /// Unlike loading, saving has no version check: it always delegates when
        /// AdditionalParameters implements IREXRevitData, and otherwise returns true.
        /// </summary>
        public bool OnSave(REXExtensibleStorageWriter Data)
        {
            if (AdditionalParameters != null)
            {
                var t = AdditionalParameters as IREXRevitData;
                if (t != null)
                {
                    return t.OnSave(Data);
                }
            }
            return true;
        }
        #endregion

        #region Save/Load

        /// <summary>
        /// Writes familyName, name and materialName, then type and shapeType, then the dimensions.
        /// BinaryWriter.Write(string) rejects null, so a null name is stored as "default" and reads
        /// back as that string, not as null.
        /// </summary>
        public static void SaveSectionParams(ref SectionParams sectParams, ref BinaryWriter Data, long Version)
        {
            if (sectParams.familyName == null)
            {
                Data.Write("default");
            }
            else
            {
                Data.Write(sectParams.familyName);
            }

            if (sectParams.name == null)
            {
                Data.Write("default");
            }
            else
            {
                Data.Write(sectParams.name);
            }

            if (sectParams.materialName == null)
            {
                Data.Write("default");
            }
            else
            {
                Data.Write(sectParams.materialName);
            }

            Data.Write(sectParams.type);
            Data.Write(sectParams.shapeType);
            SaveSectionDim(ref sectParams.Dimens, ref Data, Version);
        }

        /// <summary>
        /// Reads in exactly the order SaveSectionParams writes. type and shapeType are read with
        /// ReadInt32, so the values written for them must be 4-byte integers.
        /// </summary>
        public static void LoadSectionParams(ref SectionParams sectParams, ref System.IO.BinaryReader Data, long Version)
        {
            sectParams.familyName = Data.ReadString();
            sectParams.name = Data.ReadString();
            sectParams.materialName = Data.ReadString();
            sectParams.type = Data.ReadInt32();
            sectParams.shapeType = Data.ReadInt32();
            LoadSectionDim(ref sectParams.Dimens, ref Data, Version);
        }

        /// <summary>
        /// Always writes 13 doubles (104 bytes) in this fixed order. A new dimension has to be
        /// added at the same position in LoadSectionDim, behind a version check, or every later
        /// item in the stream shifts.
        /// </summary>
        public static void SaveSectionDim(ref REXSectionDimens sectParams, ref BinaryWriter Data, long Version)
        {
            Data.Write(sectParams.b);
            Data.Write(sectParams.b2);
            Data.Write(sectParams.bf);
            Data.Write(sectParams.bf2);
            Data.Write(sectParams.h);
            Data.Write(sectParams.tf);
            Data.Write(sectParams.tf2);
            Data.Write(sectParams.tw);
            Data.Write(sectParams.rad);
            Data.Write(sectParams.r);
            Data.Write(sectParams.r2);
            Data.Write(sectParams.hadd);
            Data.Write(sectParams.hadd2);
        }

        public static void LoadSectionDim(ref REXSectionDimens sectParams, ref System.IO.BinaryReader Data, long Version)
        {
            sectParams.b = Data.ReadDouble();
            sectParams.b2 = Data.ReadDouble();
            sectParams.bf = Data.ReadDouble();
            sectParams.bf2 = Data.ReadDouble();
            sectParams.h = Data.ReadDouble();
            sectParams.tf = Data.ReadDouble();
            sectParams.tf2 = Data.ReadDouble();
            sectParams.tw = Data.ReadDouble();
            sectParams.rad = Data.ReadDouble();
            sectParams.r = Data.ReadDouble();
            sectParams.r2 = Data.ReadDouble();
            sectParams.hadd = Data.ReadDouble();
            sectParams.hadd2 = Data.ReadDouble();
        }

        #endregion

        #region Utils
        /// <summary>
        /// Compares only the column: the section type must match exactly, and bf, h, rad, tf, tw,
        /// b, r and w must pass REXGeometry.IsEqual. The first mismatch returns false. Plates,
        /// anchors and the other details play no part in the result.
        /// </summary>
        public override bool IfGeometryFit(Data m_DataRefCurrent)
        {
            if (m_DataRefCurrent.Column.type != Column.type)
            {
                return false;
            }

            if (!REXGeometry.IsEqual(m_DataRefCurrent.Column.Dimens.bf, Column.Dimens.bf))
            {
                return false;
            }

            if (!REXGeometry.IsEqual(m_DataRefCurrent.Column.Dimens.h, Column.Dimens.h))
            {
                return false;
            }

            if (!REXGeometry.IsEqual(m_DataRefCurrent.Column.Dimens.rad, Column.Dimens.rad))
            {
                return false;
            }

            if (!REXGeometry.IsEqual(m_DataRefCurrent.Column.Dimens.tf, Column.Dimens.tf))
            {
                return false;
            }

            if (!REXGeometry.IsEqual(m_DataRefCurrent.Column.Dimens.tw, Column.Dimens.tw))
            {
                return false;
            }

            if (!REXGeometry.IsEqual(m_DataRefCurrent.Column.Dimens.b, Column.Dimens.b))
            {
                return false;
            }

            if (!REXGeometry.IsEqual(m_DataRefCurrent.Column.Dimens.r, Column.Dimens.r))
            {
                return false;
            }

            if (!REXGeometry.IsEqual(m_DataRefCurrent.Column.Dimens.w, Column.Dimens.w))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Assigns object references, not copies. Afterwards this instance and m_DataRef share the
        /// same detail blocks, so editing one changes the other. Column, SectionShapeType and the
        /// rest of Global stay this instance's own, and only the base type and design code are
        /// copied from m_DataRef.Global by value.
        /// </summary>
        public override void ActualizeParameters(Data m_DataRef)
        {
            this.AdditionalParameters = m_DataRef.AdditionalParameters;
            this.Anchors = m_DataRef.Anchors;
            this.Angles = m_DataRef.Angles;
            this.BaseStiffTypes = m_DataRef.BaseStiffTypes;
            this.Bearing = m_DataRef.Bearing;
            this.CM66Params = m_DataRef.CM66Params;
            this.ConnectionType = m_DataRef.ConnectionType;
            this.EC32Params = m_DataRef.EC32Params;
            this.Plates = m_DataRef.Plates;
            this.PN90Params = m_DataRef.PN90Params;
            this.Foot = m_DataRef.Foot;
            this.EC32Params = m_DataRef.EC32Params;
            this.Stiffeners = m_DataRef.Stiffeners;
            this.Wedge = m_DataRef.Wedge;
            this.Welds = m_DataRef.Welds;

            Global.columnBaseType = m_DataRef.Global.columnBaseType;
            Global.code = m_DataRef.Global.code;
        }

        /// <summary>
        /// With no converter the method returns at once: names stay as loaded and VerifyContent is
        /// not run.
        /// </summary>
        public override void ConvertContent2Context(IContentConverter ContentConverter)
        {
            if (ContentConverter == null)
            {
                return;
            }

            // The cast throws InvalidCastException if ThisExtension is not an Extension.
            Extension re = (Extension)ThisExtension;

            // Receives the converter's out value and is reused by every call. Each bolt or section
            // conversion passes it to LoadDB right away, before the next call overwrites it.
            string s;
            Anchors.AnchorPlate.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Anchors.AnchorPlate.ContentList[KEY_MATERIAL_NAME], out s);
            Anchors.Bolts.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Anchors.Bolts.ContentList[KEY_MATERIAL_NAME], out s);
            Anchors.Washer.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Anchors.Washer.ContentList[KEY_MATERIAL_NAME], out s);
            Angles.materalName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Angles.ContentList[KEY_MATERIAL_NAME], out s);
            Angles.section.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Angles.ContentList[KEY_SECTION_MATERIAL_NAME], out s);
            Bearing.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Bearing.ContentList[KEY_MATERIAL_NAME], out s);
            Bearing.Plate.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Bearing.Plate.ContentList[KEY_MATERIAL_NAME], out s);
            // The column material comes from ColumnSectionContent, not from a ContentList entry.
            Column.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, this.ColumnSectionContent, out s);
            Foot.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Foot.ContentList[KEY_MATERIAL_NAME], out s);
            Foot.section.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Foot.ContentList[KEY_SECTION_MATERIAL_NAME], out s);
            Global.defComponentMaterialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Global.ContentList[KEY_MATERIAL_NAME], out s);
            Plates.Base.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Plates.Base.ContentList[KEY_MATERIAL_NAME], out s);
            Plates.Down.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Plates.Down.ContentList[KEY_MATERIAL_NAME], out s);
            Plates.Up.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Plates.Up.ContentList[KEY_MATERIAL_NAME], out s);
            Wedge.section.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Wedge.ContentList[KEY_SECTION_MATERIAL_NAME], out s);

            // Bolt and section conversions are each followed by LoadDB for the database named in
            // s, so that database is available before VerifyContent checks names against the
            // lists. Material conversions load nothing.
            Anchors.Bolts.diameterName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.SteelBolt, Anchors.Bolts.ContentList[KEY_DIAMETER_NAME], out s);
            re.LoadDB(EContentType.SteelBolt, s);
            Anchors.Bolts.className = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.SteelBolt, Anchors.Bolts.ContentList[KEY_CLASS_NAME], out s);
            re.LoadDB(EContentType.SteelBolt, s);
            Angles.diam = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.SteelBolt, Angles.ContentList[KEY_DIAMETER_NAME], out s);
            re.LoadDB(EContentType.SteelBolt, s);
            Angles.className = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.SteelBolt, Angles.ContentList[KEY_CLASS_NAME], out s);
            re.LoadDB(EContentType.SteelBolt, s);

            Angles.section.name = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Section, Angles.ContentList[KEY_SECTION_NAME], out s);
            re.LoadDB(EContentType.Section, s);

            Wedge.section.name = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Section, Wedge.ContentList[KEY_SECTION_NAME], out s);
            re.LoadDB(EContentType.Section, s);

            Foot.section.name = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Section, Foot.ContentList[KEY_SECTION_NAME], out s);
            re.LoadDB(EContentType.Section, s);

            // Runs last so the fallback works on the converted names.
            VerifyContent();
        }

        /// <summary>
        /// The reverse of ConvertContent2Context: it stores the general form of each current local
        /// name into ContentList, and for the column into ColumnSectionContent. It loads no
        /// databases and runs no verification.
        /// </summary>
        public override void ConvertContent2General(IContentConverter ContentConverter)
        {
            if (ContentConverter == null)
            {
                return;
            }

            Anchors.AnchorPlate.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Anchors.AnchorPlate.materialName);
            Anchors.Bolts.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Anchors.Bolts.materialName);
            Anchors.Washer.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Anchors.Washer.materialName);
            Angles.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Angles.materalName);
            Angles.ContentList[KEY_SECTION_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Angles.section.materialName);
            Bearing.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Bearing.materialName);
            Bearing.Plate.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Bearing.Plate.materialName);
            // ColumnSectionContent is a string, so the converter's result is turned into one with
            // ToString. A null result would throw here.
            this.ColumnSectionContent = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Column.materialName).ToString();
            Foot.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Foot.materialName);
            Foot.ContentList[KEY_SECTION_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Foot.section.materialName);
            Global.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Global.defComponentMaterialName);
            Plates.Base.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Plates.Base.materialName);
            Plates.Down.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Plates.Down.materialName);
            Plates.Up.ContentList[KEY_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Plates.Up.materialName);
            Wedge.ContentList[KEY_SECTION_MATERIAL_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Wedge.section.materialName);

            Anchors.Bolts.ContentList[KEY_DIAMETER_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.SteelBolt, Anchors.Bolts.diameterName);
            Anchors.Bolts.ContentList[KEY_CLASS_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.SteelBolt, Anchors.Bolts.className);
            Angles.ContentList[KEY_DIAMETER_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.SteelBolt, Angles.diam);
            Angles.ContentList[KEY_CLASS_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.SteelBolt, Angles.className);

            Angles.ContentList[KEY_SECTION_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Section, Angles.section.name);
            Wedge.ContentList[KEY_SECTION_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Section, Wedge.section.name);
            Foot.ContentList[KEY_SECTION_NAME] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Section, Foot.section.name);
        }

        /// <summary>
        /// Checks every local name against its availability list and replaces any name the list
        /// lacks with the list's first entry. The foot material is checked against the concrete
        /// list, while the foot section material is checked against the steel material list.
        /// </summary>
        private void VerifyContent()
        {
            //Lists of materials
            TryToGet(Global.availableMaterials, ref Anchors.AnchorPlate.materialName);
            TryToGet(Global.availableMaterials, ref Anchors.AnchorPlate.materialName);
            TryToGet(Global.availableMaterials, ref Anchors.Bolts.materialName);
            TryToGet(Global.availableMaterials, ref Anchors.Washer.materialName);
            TryToGet(Global.availableMaterials, ref Angles.materalName);
            TryToGet(Global.availableMaterials, ref Angles.section.materialName);
            TryToGet(Global.availableMaterials, ref Bearing.materialName);
            TryToGet(Global.availableMaterials, ref Bearing.Plate.materialName);
            TryToGet(Global.availableMaterials, ref Column.materialName);
            TryToGet(Global.availableConcrets, ref Foot.materialName);
            TryToGet(Global.availableMaterials, ref Foot.section.materialName);
            TryToGet(Global.availableMaterials, ref Global.defComponentMaterialName);
            TryToGet(Global.availableMaterials, ref Plates.Base.materialName);
            TryToGet(Global.availableMaterials, ref Plates.Down.materialName);
            TryToGet(Global.availableMaterials, ref Plates.Up.materialName);
            TryToGet(Global.availableMaterials, ref Wedge.section.materialName);

            // Anchor bolts and angle bolts are checked against separate diameter and class lists.
            TryToGet(Global.availableAnchorBoltDiameters, ref Anchors.Bolts.diameterName);
            TryToGet(Global.availableAnchorBoltsClasses, ref Anchors.Bolts.className);
            TryToGet(Global.availableBoltDiameters, ref Angles.diam);
            TryToGet(Global.availableBoltsClasses, ref Angles.className);
        }

        /// <summary>
        /// A null or empty val first becomes "&lt;By Category&gt;" and is then checked like any
        /// other name. For example, with array {"A", "B"} and val "", val ends as "A" and the
        /// method returns false. With val "B", val is kept and the method returns true.
        /// </summary>
        bool TryToGet(string[] array, ref string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                val = "<By Category>";
            }
            // A null or empty list leaves val unchanged, which may be "<By Category>", and reports
            // false.
            if (array == null || array.Length < 1) return false;
            string strVal = val;
            // A ref parameter cannot be captured by a lambda in C#, so the value is copied first.
            // The comparison uses string.Equals, which is ordinal and case-sensitive.
            bool res = Array.Exists(array, s => s.Equals(strVal));
            if (!res)
            {
                val = array[0];
            }
            return res;
        }
        #endregion
    }
}
