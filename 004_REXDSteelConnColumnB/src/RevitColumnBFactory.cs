/*
 * Reads the user's Revit selection to find a steel column and, if there is one, its stored column
 * base, and checks the column's material, section and plan geometry. It then fills the shared
 * extension data with the column's dimensions and either default or reloaded base parameters. It
 * builds the base solids into a new connection family instance and links base and column by
 * storing each one's id on the other. Most methods work on one shared ConnectionColumnB held in
 * Connection, and they swap its SerialContext and the data's SerializeContext before every load or
 * save from a host element. A stored base is therefore read in the COMPLEX context and a column in
 * the COLUMN context. OnClear undoes the link by deleting bases and rewriting or removing the data
 * stored on their columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

using REX.Common.Steel.Connections;
using REX.Common.Revit.Steel.Connections;
using REX.Common.Robot.Tools;
using REX.Common.Revit.Geometry;
using REX.Common.Geometry;

using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Geometry;

using REX.DSteelConnColumnB.Revit;
using REXRevitData = REX.DSteelConnColumnB.Revit.REXRevitData;
using ST = REX.DSteelConnColumnB.Resources.Strings;
using REX.Common;


namespace REX.DSteelConnColumnB
{
    /// <summary>
    /// Factory behind the column base extension. Its overrides run the selection, generation and
    /// removal steps over the state shared in its fields.
    /// </summary>
    class RevitColumnBFactory : REXConnectionBaseFactory<Data, Extension>
    {
        /// <summary>
        /// Carries a user-facing message. Create catches it and shows the message; the selection
        /// overrides turn it into a false result.
        /// </summary>
        internal class ColumnBGenerationException : Exception
        {
            public ColumnBGenerationException(string msg) : base(msg) { }
        }

        /// <summary>
        /// Shown in the material lists when Revit offers none, and written into a material
        /// parameter when no matching material is found.
        /// </summary>
        const string By_Category = "<By Category>";

        /// <summary>
        /// Lengths read from Revit are divided by this factor, and every generated solid is
        /// recalculated with it before it goes into the family.
        /// </summary>
        private double m_coeff = 1.0;  // units factor m => [forgeUT]

        /// <summary>
        /// Captured in the constructor and replaced only by SetSelection.
        /// SetConnectionFromSelection and GetColumnBElementsFromSelection both read this list
        /// rather than the live selection.
        /// </summary>
        private ICollection<ElementId> m_SeleElemIds;
        private Document m_ActiveDocument;
        private ExternalCommandData m_CommandData;
        private RexRevitConnectionAnalyzer ConnectionAnalyzer;
        private ConnectionColumnB Connection;
        /// <summary>
        /// Order matters here. RevitData must be initialized before SetParameters or LoadDB read
        /// its material, concrete and bolt lists.
        /// </summary>
        public RevitColumnBFactory(REXExtension Extension) : base(Extension)
        {
            m_CommandData = Extension.Revit.CommandData();
            ConnectionAnalyzer = new RexRevitConnectionAnalyzer(m_CommandData);
            UIDocument uidoc = new UIDocument(m_CommandData.Application.ActiveUIDocument.Document);
            m_SeleElemIds = uidoc.Selection.GetElementIds();
            m_ActiveDocument = m_CommandData.Application.ActiveUIDocument.Document;
            // The regional settings are passed in so the material and bolt lists match the user's
            // region. OnRegionalSettingsChanged re-initializes the same object.
            RevitData = new REXRevitData(m_CommandData, base.ThisMainExtension.Preferences.PreferencesBase2.RegionalSettings);
            RevitData.Initialize();

            // The length factor is found by passing 1.0 through the unit interface with the times
            // operation. The result is the size of one base unit in interface units.
            m_coeff = base.ThisExtension.Units.Interface(1.0, Autodesk.REX.Framework.EUnitType.utLength, Autodesk.REX.Framework.REXInterfaceType.mcTimes);
        }
        internal REXRevitData RevitData { get; private set; }
        /// <summary>
        /// Returns null when RevitData has no family section under that name. Otherwise it returns
        /// a contour built from the section's dimensions and shape type.
        /// </summary>
        public Contour_Section GetContourSection(string name)
        {
            REXFamilyType_DBSection section = RevitData.GetFamilySection(name);
            if (section == null)
            {
                return null;
            }
            return new Contour_Section(section.Parameters.Dimensions, section.Parameters.Description.SHAPE_TYPE);
        }
        /// <summary>
        /// Connection is always rebuilt first, so even the connection-edit path and the API path
        /// leave a fresh, empty connection object behind.
        /// </summary>
        public void Create()
        {
            try
            {
                Connection = new ConnectionColumnB(base.ThisMainExtension);
                // In an API context the selection is not read here. The API caller goes through
                // SetSelection, ReadConnectionFromSelection and SetConnectionData instead.
                if (false == base.IsAPIContext())
                {
                    // When editing an existing connection, the method returns before the selection
                    // is read and before SetParameters runs.
                    if (base.ThisMainExtension.ExtensionContext.Control.StandardRunContext  == Common.REXExtensionContext.REXStandardRunContext.scConnectionEdit)
                    {
                        return;
                    }
                    SetConnectionFromSelection();
                    SetParameters();
                }
            }
            catch (ColumnBGenerationException e)
            {
                // A generation error is shown as a message box owned by the extension window. A
                // blank error is then registered and the standard errors dialog is turned off, so
                // the user sees only this message.
                MessageBox.Show(base.ThisMainExtension.GetWindowForParent(), e.Message, ST.Texts.REX_ModuleDescription);
                base.ThisMainExtension.System.SystemBase.Errors.AddError("", "error", null);
                base.ThisMainExtension.ExtensionContext.Control.ShowErrorsDialog = false;
            }
            
        }
        /// <summary>
        /// Entry point of the selection path. The selected elements must resolve to exactly one
        /// column, either directly or through one selected base whose stored data names the column.
        /// The method ends by validating geometry and parameters through SetConnectionGeometry. Any
        /// rule that fails throws ColumnBGenerationException.
        /// </summary>
        private void SetConnectionFromSelection()
        {
            List<FamilyInstance> columns = new List<FamilyInstance>();
            List<FamilyInstance> bases = new List<FamilyInstance>();
            Connection.Instance = null;
            // Elements that are not family instances are skipped. So are family instances that are
            // neither structural connections nor structural columns.
            foreach (ElementId elemId in m_SeleElemIds)
            {
                FamilyInstance fi = m_ActiveDocument.GetElement(elemId) as FamilyInstance;
                if (fi == null)
                {
                    continue;
                }
                // Bases are recognised by category, columns by structural type, so one instance
                // can only land in one of the two lists.
                if (fi.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections)
                {
                    bases.Add(fi);
                }
                else if (fi.StructuralType == StructuralType.Column)
                {
                    columns.Add(fi);
                }
            }
            // Two or more selected bases are rejected at once, before any data is loaded.
            if (bases.Count > 1)
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_MoreThan1ConnSelected);
            }
            // Reset before loading, because Serialized later decides whether SetColumnParameters
            // and SetParameters overwrite the base type and defaults.
            Connection.Serialized = false;
            base.ThisMainExtension.ThisData.AdditionalParameters = Connection;
            if (1 == bases.Count)
            {
                // Base data is read in the COMPLEX context (connection and additional blocks). The column to use then comes
                // from the stored ColumnId, which replaces any columns that were selected.
                Connection.SerialContext = ConnectionColumnB.ESerialContextColumnB.COMPLEX;
                base.ThisMainExtension.ThisData.SerializeContext = Data.ESerializeContext.CONNECTION | Data.ESerializeContext.ADDITIONAL;
                // If the base holds no readable data, the selected columns are kept and the base
                // is only an ordinary selected element.
                if (LoadFromHost(bases[0], base.ThisMainExtension))
                {
                    Connection.Serialized = true;
                    // A base that loads correctly wins over the user's column choice. If its
                    // stored column no longer exists, the whole read fails rather than falling
                    // back to the selection.
                    columns.Clear();
                    ElementId eidColumn = new ElementId(Connection.ColumnId);
                    FamilyInstance fi = m_ActiveDocument.GetElement(eidColumn) as FamilyInstance;
                    if (fi != null)
                    {
                        columns.Add(fi);
                    }
                    else
                    {
                        throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_SerializedElementsNotFound);
                    }
                    Connection.Instance = bases[0];
                }
            }
            // This count is taken after a loaded base may have replaced the list, so selecting a
            // base alone is enough to find its column.
            int nColumns = columns.Count;
            if (nColumns > 1)
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_MoreThen1ColumnSelected);
            }
            if (nColumns < 1)
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ElementsNotFound);
            }
            // SetColumn also records ColumnId, so the id stored on a new base later matches this
            // column.
            SetColumn(columns[0]);
            Connection.SerialContext = ConnectionColumnB.ESerialContextColumnB.COLUMN;
            base.ThisMainExtension.ThisData.SerializeContext = Data.ESerializeContext.ADDITIONAL;
            // The column's own stored data is loaded in the COLUMN context, which brings in the
            // ConnectionId of the base last generated for it.
            if (LoadFromHost(Connection.Column.Instance, base.ThisMainExtension))
            {
                // When the user selected only the column, its stored ConnectionId is used to find
                // and reload the base in the COMPLEX context. Connection.Instance is then set so
                // CreateConnection replaces that base rather than adding a second one.
                if (false == Connection.Serialized)
                {
                    int connId = Connection.ConnectionId;
                    if (connId > 0)
                    {
                        ElementId eidCon = new ElementId(connId);
                        FamilyInstance fi = m_ActiveDocument.GetElement(eidCon) as FamilyInstance;
                        if (fi != null)
                        {
                            Connection.SerialContext = ConnectionColumnB.ESerialContextColumnB.COMPLEX;
                            base.ThisMainExtension.ThisData.SerializeContext = Data.ESerializeContext.CONNECTION | Data.ESerializeContext.ADDITIONAL;
                            Connection.Serialized = LoadFromHost(fi, base.ThisMainExtension);
                            Connection.Instance = fi;
                        }
                    }
                }
            }
            // Geometry is checked last, after the column and any stored base data are in place,
            // since it also sets the column parameters and the connection axes.
            SetConnectionGeometry();
        }
        /// <summary>
        /// Only a family instance whose structural type is Column is accepted. Its analysed element
        /// and id are stored on Connection.Column.
        /// </summary>
        private void SetColumn(FamilyInstance fi)
        {
            if (fi.StructuralType != StructuralType.Column)
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ColumnNotDetected);
            }
            // The analyser reads the element's section and box. SetConnectionGeometry later relies
            // on both through Connection.Column.Element.
            REXAnalyseElement el = new REXAnalyseElement(m_CommandData);
            // Any exception in here is reported as ColumnSectionInvalid, so Element and Instance
            // are never used half set.
            try 
            {
                Connection.Column.Element = el.GetElem(fi , REXAnalizeType.rat_ELEMENT);
                // Sections other than box tube, round tube and round are checked again through the
                // family. A non-tapered I, U or Custom family is retyped to scTUB_box here, so it
                // passes the section check in SetColumnParameters and keeps its own widths there
                // (shape I).
                if ((REXSectionType.scTUB_box != Connection.Column.Element.sectionBase.type)
                    && (REXSectionType.scTUB_round != Connection.Column.Element.sectionBase.type)
                    && (REXSectionType.scROUND != Connection.Column.Element.sectionBase.type))
                {
                    // The family is read through the converter only for sections that need the
                    // extra check. Round and tube sections skip this step.
                    RVTFamilyConverter converter = new RVTFamilyConverter(m_ActiveDocument, false);
                    REXFamilyType_ParamSection fam = converter.GetFamily(fi, ECategoryType.Columns) as REXFamilyType_ParamSection;
                    // Tapered families keep their analysed type. SetColumnParameters then rejects
                    // them, since only box tube, round tube and round pass its check.
                    if (false == fam.Parameters.Tapered)
                    {
                        ESectionType stype = fam.Parameters.SectionType;
                        if ((stype == ESectionType.I) || (stype == ESectionType.U) || (stype == ESectionType.Custom))
                        {
                            Connection.Column.Element.sectionBase.type = REXSectionType.scTUB_box;
                        }
                    }
                }
                // These two are set last, so a failure earlier in the try block leaves the
                // previous column instance and id unchanged.
                Connection.Column.Instance = fi;
                Connection.ColumnId = fi.Id.IntegerValue;
            }
            catch
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ColumnSectionInvalid);
            }
            
        }
        /// <summary>
        /// Finds the column's base point and checks that the column is vertical. It then sets the
        /// connection point, the face at the column foot and the connection axes.
        /// </summary>
        private void SetConnectionGeometry()
        {
            FamilyInstance fiColumn = Connection.Column.Instance;   
            REXElement el = Connection.Column.Element;
            if (null == el)
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ColumnSectionInvalid);
            }
            SetColumnParameters();
            // The first two and the fourth and fifth box entries, each with z set to 0, are
            // carried from the PRJ system to the GLB system. They become the start points for the
            // centre-line search that follows.
            double[] box = el.dblBox;
            REXxyz pt1 = ConnectionAnalyzer.TransformXYZ(el, new REXxyz(box[0], box[1], 0.0), RexRevitConnectionAnalyzer.ELCS.PRJ, RexRevitConnectionAnalyzer.ELCS.GLB);
            REXxyz pt2 = ConnectionAnalyzer.TransformXYZ(el, new REXxyz(box[3], box[4], 0.0), RexRevitConnectionAnalyzer.ELCS.PRJ, RexRevitConnectionAnalyzer.ELCS.GLB);
            // The call replaces pt1 and pt2 through ref with the column's global centre-line ends.
            // A false result means the column's location could not be resolved.
            if (false == ConnectionAnalyzer.GetGlobalCenterLineLocationBased(fiColumn, el, ref pt1, ref pt2, true))
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ColumnGeometryInvalid);
            }
            // The z of -1 makes the vector's cross product with the Z axis depend only on the plan
            // offset of the two ends. For example, ends (2,3,0) and (2,3,4) give (0,0,-1) and
            // pass, while (2,3,0) and (2.5,3,4) give a length of 0.5 and are rejected.
            REXxyz vec = new REXxyz(pt2.x - pt1.x, pt2.y - pt1.y, -1.0);
            if (false == REXGeometry.IsZero(vec.CrossProduct(new REXxyz(0.0, 0.0, 1.0)).GetLength()))
            {//vertical
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ConnectionGeometryInvalid);
            }
            // pt1, the first centre-line end, becomes the connection point. It is also the origin
            // handed to SetColumnOrientation.
            Connection.Point = pt1;
            // The face is looked up with the unit vector, which after the vertical check is always
            // (0,0,-1).
            Connection.Face = ConnectionAnalyzer.getFaceOfNormal(vec.GetUnitVector(), fiColumn , true);
            SetColumnOrientation(pt1, pt2);
        }
        /// <summary>
        /// Checks that the column is steel, with a supported section whose two flange widths and
        /// two flange thicknesses are equal. It then copies the column's names and dimensions into
        /// ThisData and sets the base type. Any rule that fails throws ColumnSectionInvalid or
        /// ColumnMaterialInvalid.
        /// </summary>
        private void SetColumnParameters()
        {
            REXElement el = Connection.Column.Element;
            FamilyInstance fiColumn = Connection.Column.Instance;
            // The family-level material must be Steel. The instance material, if any, is then
            // checked separately below.
            if (REXGeometryRvt.GetFamilyMaterial(fiColumn) != StructuralMaterialType.Steel)
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ColumnMaterialInvalid);
            }
            if (((el.sectionBase.type != REXSectionType.scTUB_box) && (el.sectionBase.type != REXSectionType.scTUB_round) && (el.sectionBase.type != REXSectionType.scROUND))
                || REXGeometry.IsEqual(el.sectionBase.Dimens.bf, el.sectionBase.Dimens.bf2) == false || REXGeometry.IsEqual(el.sectionBase.Dimens.tf, el.sectionBase.Dimens.tf2) == false
                )
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ColumnSectionInvalid);
            }
            // With no instance material, the name stays By_Category, and that name is what
            // SetMaterial later writes back.
            string matName = By_Category;
            Material mat = ConnectionAnalyzer.GetMaterial(fiColumn);
            if (null != mat)
            {
                if (REXGeometryRvt.GetStructuralMaterialType(mat) != global::Autodesk.Revit.DB.StructuralAssetClass.Metal)
                {
                    throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ColumnMaterialInvalid);
                }
                matName =  mat.Name;
            }

            // ThisData is the data later shown in the dialog and serialized. Connection.Data is
            // made to point at it in SetConnectionData.
            Data temp = base.ThisMainExtension.ThisData;
            temp.Column.materialName = matName;
            temp.Column.name = fiColumn.Name;
            temp.Column.familyName = fiColumn.Symbol.Family.Name;

            // Every dimension goes through the same division by m_coeff, so all of them share the
            // interface unit used by the defaults in SetParameters.
            temp.Column.Dimens.rad = el.sectionBase.Dimens.rad / m_coeff;
            temp.Column.Dimens.r = el.sectionBase.Dimens.r / m_coeff;
            temp.Column.Dimens.r2 = el.sectionBase.Dimens.r2 / m_coeff;
            temp.Column.Dimens.h = el.sectionBase.Dimens.h / m_coeff;
            temp.Column.Dimens.tf = el.sectionBase.Dimens.tf / m_coeff;
            temp.Column.Dimens.tf2 = el.sectionBase.Dimens.tf2 / m_coeff;
            temp.Column.Dimens.tw = el.sectionBase.Dimens.tw / m_coeff;
            // Both type and shapeType take the analysed section type, which for retyped I, U or
            // Custom families is scTUB_box.
            temp.Column.type = (int)(el.sectionBase.type);
            temp.Column.shapeType = (int)(el.sectionBase.type);

            if (el.sectionBase.type == REXSectionType.scROUND)
            {
                // OT == O; RT == R; CHS == O 
                temp.Column.Dimens.b = temp.Column.Dimens.h;
                temp.Column.Dimens.bf = temp.Column.Dimens.h;
                temp.Column.Dimens.bf2 = temp.Column.Dimens.h;
                temp.SectionShapeType.sectionShapeType = Data.SectionShapeTypeParams.SectionShapeType.O;
                // The wall thickness is the smaller of the section height and the smallest
                // positive, writable length parameter of the family type. When the family has no
                // such parameter, the helper returns positive infinity and h is used.
                double w = Math.Min(el.sectionBase.Dimens.h, this.GetParametersMinValue(fiColumn));
                temp.Column.Dimens.tw = w / m_coeff;
                temp.Column.Dimens.tf = temp.Column.Dimens.tw;
            }
            else
            {
                temp.Column.Dimens.b = el.sectionBase.Dimens.b / m_coeff;
                temp.Column.Dimens.bf = el.sectionBase.Dimens.bf / m_coeff;
                temp.Column.Dimens.bf2 = el.sectionBase.Dimens.bf2 / m_coeff;
                if (el.sectionBase.type == REXSectionType.scTUB_round)
                {
                    temp.SectionShapeType.sectionShapeType = Data.SectionShapeTypeParams.SectionShapeType.R;
                    // Same wall rule as for round sections. Here tf is twice tw: a wall of 0.005
                    // in interface units gives tf = 0.010.
                    double w = Math.Min(el.sectionBase.Dimens.h, this.GetParametersMinValue(fiColumn));
                    temp.Column.Dimens.bf = temp.Column.Dimens.b;
                    temp.Column.Dimens.tw = w / m_coeff;
                    temp.Column.Dimens.tf = 2.0 * temp.Column.Dimens.tw;
                }
                else
                {
                    // Box tubes and retyped I, U or Custom families all end up with shape I.
                    temp.SectionShapeType.sectionShapeType = Data.SectionShapeTypeParams.SectionShapeType.I;
                }
            }
            // The analytical model may be missing. Both parameters then stay null and read as 0,
            // which gives a FIXED base.
            Parameter param1 = null;
            Parameter param2 = null;
            if (fiColumn.GetAnalyticalModel() != null)
            {
                param1 = fiColumn.GetAnalyticalModel().get_Parameter(BuiltInParameter.SLANTED_COLUMN_TYPE_PARAM);
                param2 = fiColumn.GetAnalyticalModel().get_Parameter(BuiltInParameter.FLOOR_PARAM_IS_STRUCTURAL);
            }

            int sectionType = 0;
            int structType = 0;

            if (param1 != null)
            {
                sectionType = param1.AsInteger();
            }
            if (param2 != null)
            {
                structType = param2.AsInteger();
            }

            if (false == Connection.Serialized)
            {
                // The base type comes from the analytical model. If either parameter reads 1 the
                // base is PINNED, otherwise it is FIXED, and a missing parameter counts as 0. It
                // is written only for a connection that was not loaded from stored data, so a
                // stored choice is kept.
                temp.Global.columnBaseType = ((1 != sectionType) && (1 != structType)) ? Data.ColumnBaseType.FIXED : Data.ColumnBaseType.PINNED;
            }
          
            // A PINNED base on a round tube (shape R) is refused. This also applies to a base type
            // loaded from stored data.
            if ((temp.Global.columnBaseType == Data.ColumnBaseType.PINNED) && (temp.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R))
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ColumnSectionInvalid);
            }
        }
        /// <summary>
        /// Returns the smallest positive value among the type's writable length parameters in group
        /// -5000101. With no match it returns double.PositiveInfinity, which callers pass through
        /// Math.Min.
        /// </summary>
        private double GetParametersMinValue(FamilyInstance ficolumn)
        {
            double minparam = double.PositiveInfinity;
            // Only the family type's parameters are scanned. Parameters set on the instance are
            // not considered.
            foreach (Parameter par in ficolumn.Symbol.Parameters)
            {
                if (par.Definition.ParameterType == ParameterType.Length && ((int)par.Definition.ParameterGroup == -5000101))
                {
                    if (par.IsReadOnly == false)
                    {
                        double val = par.AsDouble();
                        // Zero and negative values are skipped, so an unset length cannot become
                        // the minimum.
                        if ((val > 0.0) && (val < minparam))
                        {
                            minparam = val;
                        }
                    }
                }
            }
            return minparam;
        }
        /// <summary>
        /// ConnectionAnalyzer keeps this local system. CreateConnection later places the instance
        /// with the analyzer's ConnectionOrigin and its X, Y and Z axes.
        /// </summary>
        private void SetColumnOrientation(REXxyz ptCStart, REXxyz ptCEnd)
        {
            REXxyz vecX = new REXxyz(1.0, 0.0, 0.0);
            REXxyz vecY = new REXxyz(0.0, 1.0, 0.0);
            REXxyz vecZ = new REXxyz(0.0, 0.0, 1.0);
            // The global axes are set first, so a column turned by 0 or by plus or minus pi keeps
            // them without further work.
            ConnectionAnalyzer.SetConnectionLCS(vecX, vecY, vecZ, Connection.Point);
            // The angle comes from the centre-line ends and the analysed element. Only an angle
            // other than 0 or pi changes the axes.
            double angle = ConnectionAnalyzer.GetAngleOfEl(ptCStart, ptCEnd, Connection.Column.Element);
            if ((REXGeometry.IsZero(angle) == true) || (REXGeometry.IsEqual(System.Math.Abs(angle), Math.PI) == true))
            {
                return;
            }

            // Each axis is rotated by the same angle through RotateXYClockwise and normalized
            // before the system is set again at the same point.
            vecX = new REXxyz(REXGeometry.RotateXYClockwise(new double[] { vecX.x, vecX.y, vecX.z }, angle)).GetUnitVector();
            vecY = new REXxyz(REXGeometry.RotateXYClockwise(new double[] { vecY.x, vecY.y, vecY.z }, angle)).GetUnitVector();
            vecZ = new REXxyz(REXGeometry.RotateXYClockwise(new double[] { vecZ.x, vecZ.y, vecZ.z }, angle)).GetUnitVector();
            ConnectionAnalyzer.SetConnectionLCS(vecX, vecY, vecZ, Connection.Point);
        }
        /// <summary>
        /// Fills the lists of available materials, concretes, bolts and bolt classes. For a new
        /// connection it also writes default sizes for every component. For a reloaded connection
        /// it only swaps out material names that no longer exist in the model.
        /// </summary>
        private void SetParameters()
        {
            Data temp = base.ThisMainExtension.ThisData;
            // The fallback keeps availableMaterials at one entry or more, so the index 0 read
            // below always has an element.
            if ((RevitData.Materials == null) || (RevitData.Materials.Count < 1))
            {
                temp.Global.availableMaterials = new string[] { By_Category };
            }
            else
            {
                temp.Global.availableMaterials = RevitData.Materials.ToArray();
            }
            // The default component material is the first material listed, or By_Category when
            // none are listed. Every default below that needs a material uses it.
            temp.Global.defComponentMaterialName = temp.Global.availableMaterials[0];

            if ((RevitData.Concretes == null) || (RevitData.Concretes.Count < 1))
            {
                temp.Global.availableConcrets = new string[] { By_Category };
            }
            else
            {
                temp.Global.availableConcrets = RevitData.Concretes.ToArray();
            }

            // The diameter and class arrays are copied from the dictionary keys, so their order
            // follows the keys' enumeration order. Anchor bolts reuse the same two sources.
            temp.Global.availableBoltDiameters = new string[RevitData.Bolts.Count];
            RevitData.Bolts.Keys.CopyTo(temp.Global.availableBoltDiameters, 0);
            temp.Global.availableBoltsClasses = new string[RevitData.BoltsClasses.Count];
            RevitData.BoltsClasses.Keys.CopyTo(temp.Global.availableBoltsClasses, 0);
            temp.Global.availableAnchorBoltDiameters = new string[RevitData.Bolts.Count];
            RevitData.Bolts.Keys.CopyTo(temp.Global.availableAnchorBoltDiameters, 0);
            temp.Global.availableAnchorBoltsClasses = new string[RevitData.BoltsClasses.Count];
            RevitData.BoltsClasses.Keys.CopyTo(temp.Global.availableAnchorBoltsClasses, 0);

            // The joint code is written on every call, for new and reloaded connections alike.
            temp.Global.code = JointCodeNumber.jc000523;

            // This repeats the base-type rule of SetColumnParameters on the same column. The
            // outcome for a new connection is the same, and the PINNED-round check applies again.
            Parameter param1 = null;
            Parameter param2 = null;
            if (Connection.Column.Instance.GetAnalyticalModel() != null)
            {
                param1 = Connection.Column.Instance.GetAnalyticalModel().get_Parameter(BuiltInParameter.SLANTED_COLUMN_TYPE_PARAM);
                param2 = Connection.Column.Instance.GetAnalyticalModel().get_Parameter(BuiltInParameter.FLOOR_PARAM_IS_STRUCTURAL);
            }

            int sectionType = 0;
            int structType = 0;

            if (param1 != null)
            {
                sectionType = param1.AsInteger();
            }
            if (param2 != null)
            {
                structType = param2.AsInteger();
            }

            if (false == Connection.Serialized)
            {
                temp.Global.columnBaseType = ((1 != sectionType) && (1 != structType)) ? Data.ColumnBaseType.FIXED : Data.ColumnBaseType.PINNED;
            }
            
            if ((temp.Global.columnBaseType == Data.ColumnBaseType.PINNED) && (temp.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R))
            {
                throw new ColumnBGenerationException(ST.Texts.RVT_ERROR_ColumnSectionInvalid);
            }

            // Everything in this block is a default for a connection that was not loaded from
            // stored data. The block returns at its end, so the material repair below only runs
            // for loaded connections.
            if (false == Connection.Serialized)
            {
                temp.Global.isFromStructure = true;
                temp.Plates.isBasePlate = false;
                // Plates scale with the column. For h = 0.3 and bf = 0.2, each of the three plates
                // is 1.2 by 0.6, with a thickness of 0.01.
                temp.Plates.Base.length = 4.0 * temp.Column.Dimens.h;
                temp.Plates.Base.width = 3.0 * temp.Column.Dimens.bf;
                temp.Plates.Base.thick = 0.01;
                temp.Plates.Base.materialName = temp.Global.defComponentMaterialName;
                temp.Plates.Up.length = 4.0 * temp.Column.Dimens.h;
                temp.Plates.Up.width = 3.0 * temp.Column.Dimens.bf;
                temp.Plates.Up.thick = 0.01;
                temp.Plates.Up.materialName = temp.Global.defComponentMaterialName;
                temp.Plates.Down.length = 4.0 * temp.Column.Dimens.h;
                temp.Plates.Down.width = 3.0 * temp.Column.Dimens.bf;
                temp.Plates.Down.thick = 0.01;
                temp.Plates.Down.materialName = temp.Global.defComponentMaterialName;
                // The angles take the first bolt class, the first bolt diameter and that bolt's
                // diameter value from RevitData. Their material is the first Revit material.
                temp.Angles.class_idx = 0;
                temp.Angles.className = temp.Global.availableBoltsClasses[0];
                temp.Angles.diam_idx = 0;
                temp.Angles.diam = temp.Global.availableBoltDiameters[0];
                temp.Angles.diameter = RevitData.Bolts[temp.Global.availableBoltDiameters[0]].Parameters.Diameter;
                temp.Angles.materalName = temp.Angles.section.materialName = RevitData.Materials[0];
                // The first entry of the L-section families is used. With none, the name and
                // family are "default" and the type is scNOSHAPE.
                if (RevitData.FamiliesLSection.Count > 0)
                {
                    temp.Angles.section.name = RevitData.FamiliesLSection.First().Key;
                    temp.Angles.section.familyName = RevitData.FamiliesLSection.First().Value.FamilyName;
                    temp.Angles.section.type = RevitData.FamiliesLSection.First().Value.Parameters.Description.SHAPE_TYPE;
                }
                else
                {
                    temp.Angles.section.name = "default";
                    temp.Angles.section.familyName = "default";
                    temp.Angles.section.type = REXSectionType.scNOSHAPE;
                }
                temp.Angles.section.Dimens.b = 0.1;
                temp.Angles.section.Dimens.w = 0.1;
                temp.Angles.section.Dimens.h = 0.01;
                temp.Angles.section.Dimens.tw = 0.003;
                temp.Angles.section.Dimens.tf = 0.003;
                // With h = 0.3, the angle length l is 0.15 and a = 0.15 - 0.0375 = 0.1125. In
                // general a works out to three eighths of h.
                temp.Angles.l = temp.Column.Dimens.h / 2.0;
                temp.Angles.a = temp.Column.Dimens.h / 2.0 - temp.Angles.l / 4.0;
                temp.Angles.e = 0.035;
                temp.Angles.n = 2;
                temp.Anchors.Type = Data.AnchorParams.AnchorType.rod;
                temp.Anchors.Washer.materialName = temp.Global.defComponentMaterialName;
                temp.Anchors.Washer.thick = 0.01;
                temp.Anchors.Washer.length = 0.048;
                temp.Anchors.Washer.width = 0.048;
                temp.Anchors.AnchorPlate.exist = true;
                temp.Anchors.AnchorPlate.length = 0.1;
                temp.Anchors.AnchorPlate.materialName = temp.Global.defComponentMaterialName;
                temp.Anchors.AnchorPlate.thick = 0.01;
                temp.Anchors.AnchorPlate.width = 0.1;
                temp.Anchors.AnchorPlate.type = Data.AnchorPlateParams.AnchorPlateType.rect;
                temp.Anchors.Bolts.diameterName = temp.Global.availableBoltDiameters[0];
                temp.Anchors.Bolts.diameter = 0;
                temp.Anchors.Bolts.className = temp.Global.availableBoltsClasses[0];
                // The anchor spacing depends on the shape type set by SetColumnParameters, so that
                // method must run first.
                switch (temp.SectionShapeType.sectionShapeType)
                {
                    case Data.SectionShapeTypeParams.SectionShapeType.O:
                        // Round shapes place the bolts inside the lower plate, leaving 1.5 times
                        // the washer length plus width. With a 1.2 plate and 0.048 washers,
                        // spacingH = 1.2 - 0.144 = 1.056.
                        temp.Anchors.Bolts.spacingH = temp.Plates.Down.length - 1.5 * (temp.Anchors.Washer.length + temp.Anchors.Washer.width);
                        temp.Anchors.Bolts.spacingV = temp.Plates.Down.width - 1.5 * (temp.Anchors.Washer.length + temp.Anchors.Washer.width);
                        break;
                    case Data.SectionShapeTypeParams.SectionShapeType.R:
                        temp.Anchors.Bolts.spacingH = temp.Plates.Down.length - 1.5 * (temp.Anchors.Washer.length + temp.Anchors.Washer.width);
                        temp.Anchors.Bolts.spacingV = temp.Plates.Down.width - 1.5 * (temp.Anchors.Washer.length + temp.Anchors.Washer.width);
                        break;
                    default:
                        temp.Anchors.Bolts.spacingH = Connection.Data.Column.Dimens.h + 2.0 * Connection.Data.Column.Dimens.tf + temp.Anchors.Washer.length;
                        temp.Anchors.Bolts.spacingV = Connection.Data.Column.Dimens.bf + 2.0 * Connection.Data.Column.Dimens.tw + temp.Anchors.Washer.width;
                        break;
                }
                // Each spacing list holds one value, matching the two rows and two columns set
                // just below.
                temp.Anchors.Bolts.vecSpacingH = new List<double>() { temp.Anchors.Bolts.spacingH };
                temp.Anchors.Bolts.vecSpacingV = new List<double>() { temp.Anchors.Bolts.spacingV };
                temp.Anchors.Bolts.materialName = temp.Global.defComponentMaterialName;
                temp.Anchors.Bolts.rows = 2;
                temp.Anchors.Bolts.cols = 2;
                temp.Anchors.Tigle.L1 = 0.048;
                temp.Anchors.Tigle.L2 = 0.64;
                temp.Anchors.Tigle.L3 = 0.08;
                // L4 is five times the anchor's diameter as reported by Connection.Anchor. It
                // depends on whatever that object holds at this point.
                temp.Anchors.Tigle.L4 = 5.0 * Connection.Anchor.Diameter;
                temp.Wedge.type = Data.WedgeParams.Types.no;
                temp.Wedge.width = 0.055;
                temp.Wedge.length = 0.055;
                temp.Wedge.height = 0.1;
                temp.Wedge.thick = 0.006;
                temp.Wedge.section.Dimens.tf = 0.006;
                temp.Wedge.section.Dimens.b = 0.055;
                temp.Wedge.section.Dimens.h = 0.1;
                temp.Wedge.section.materialName = temp.Global.defComponentMaterialName;
                temp.Wedge.profType = Data.WedgeParams.ProfTypes.prof_I;
                // The wedge profile uses the first I-section family when one exists. Otherwise it
                // gets the same "default" and scNOSHAPE values as the angles.
                if (RevitData.FamiliesISection.Count > 0)
                {
                    temp.Wedge.section.familyName = RevitData.FamiliesISection.First().Value.FamilyName;
                    temp.Wedge.section.name = RevitData.FamiliesISection.First().Key;
                    temp.Wedge.section.type = RevitData.FamiliesISection.First().Value.Parameters.Description.SHAPE_TYPE;
                }
                else
                {
                    temp.Wedge.section.familyName = "default";
                    temp.Wedge.section.name = "default";
                    temp.Wedge.section.type = REXSectionType.scNOSHAPE;
                }
                // Bearing sizes scale with the column. For h = 0.3 and bf = 0.2 the bearing is
                // 0.45 long, and its plate is 0.6 by 0.22.
                temp.Bearing.length = 1.5 * temp.Column.Dimens.h;
                temp.Bearing.limitBearingThick = 0.03;
                temp.Bearing.materialName = temp.Global.defComponentMaterialName;
                temp.Bearing.thick = 0.03;
                temp.Bearing.width = 0.03;
                temp.Bearing.Plate.length = 2.0 * temp.Column.Dimens.h;
                temp.Bearing.Plate.materialName = temp.Global.defComponentMaterialName;
                temp.Bearing.Plate.thick = 0.03;
                temp.Bearing.Plate.width = 1.1 * temp.Column.Dimens.bf;
                temp.Bearing.Exists = true;
                // Weld sizes follow the welded parts. 0.7 times the 0.006 wedge gives 0.0042, 0.7
                // times the 0.01 washer gives 0.007, and the plate, bearing and stiffener welds
                // are 0.4 of the column's tf or tw.
                temp.Welds.aWedge = 0.7 * temp.Wedge.thick;
                temp.Welds.aWasher = 0.7 * temp.Anchors.Washer.thick;
                temp.Welds.aPlate = 0.4 * temp.Column.Dimens.tf;
                temp.Welds.aBearn = 0.4 * temp.Column.Dimens.tf;
                temp.Welds.aStiff = 0.4 * temp.Column.Dimens.tw;
                temp.Welds.isPlatesWeld = false;

                // No stiffener type by default, so for a FIXED base CanCreateStiffener reports no
                // stiffener until the user picks one.
                temp.BaseStiffTypes.stiffType = Data.BaseStiffTypesParams.StiffTypes.none;

                // The simple and trapezoid stiffeners follow the column height and base plate. For
                // h = 0.3 and a 1.2 by 0.6 plate, the simple one is 0.3 high, 0.6 wide and 0.84
                // long.
                temp.Stiffeners.simpleStiff.thick = 0.01;
                temp.Stiffeners.simpleStiff.height = 1.0 * temp.Column.Dimens.h;
                temp.Stiffeners.simpleStiff.width = 1.0 * temp.Plates.Base.width;
                temp.Stiffeners.simpleStiff.length = 0.7 * temp.Plates.Base.length;
                temp.Stiffeners.simpleStiff.cutVertical = 0.02;
                temp.Stiffeners.simpleStiff.cutHorizontal = 0.02;

                temp.Stiffeners.trapezoidStiff.thick = 0.01;
                temp.Stiffeners.trapezoidStiff.height = 1.0 * temp.Column.Dimens.h;
                temp.Stiffeners.trapezoidStiff.width = 1.0 * temp.Plates.Base.width;
                temp.Stiffeners.trapezoidStiff.length = 1.0 * temp.Plates.Base.length;
                temp.Stiffeners.trapezoidStiff.cutVertical = 0.02;
                temp.Stiffeners.trapezoidStiff.cutHorizontal = 0.02;

                temp.Stiffeners.complexStiff.height = 1.0 * temp.Column.Dimens.h;
                temp.Stiffeners.complexStiff.length = 1.0 * temp.Plates.Base.length;
                temp.Stiffeners.complexStiff.thickStiff = 0.01;
                temp.Stiffeners.complexStiff.thickPlateHor = 0.01;

                // The pinned stiffener defaults are fixed values and do not depend on the column.
                temp.Stiffeners.pinnComplStiff.length = 0.2;
                temp.Stiffeners.pinnComplStiff.width = 0.04;
                temp.Stiffeners.pinnComplStiff.thick = 0.01;
                temp.Stiffeners.pinnComplStiff.thickHoriz = 0.015;
                return;
            }
            // A loaded connection may name materials that are missing from this model. Each
            // missing name is replaced so that SetMaterial can resolve it later.
            if (RevitData.GetMaterial(Connection.Data.Column.materialName) == null)
            {
                Connection.Data.Column.materialName = By_Category;
            }
            // The foundation check reads the foundation element's material, but the replacement,
            // the first concrete, is written to Data.Foot. It happens only when the model has at
            // least one concrete.
            if ((RevitData.GetMaterial(Connection.Fundation.Parameters.materialName) == null) && (RevitData.Concretes.Count > 0))
            {
                Connection.Data.Foot.materialName = RevitData.Concretes[0];
            }
            // All remaining components fall back to the default component material chosen above.
            if (RevitData.GetMaterial(Connection.BearingPlate.Parameters.materialName) == null) 
            {
                Connection.BearingPlate.Parameters.materialName = temp.Global.defComponentMaterialName;
            }
            if (RevitData.GetMaterial(Connection.Bearing.Parameters.materialName) == null)
            {
                Connection.Bearing.Parameters.materialName = temp.Global.defComponentMaterialName;
            }
            if (RevitData.GetMaterial(Connection.DownPlate.Parameters.materialName) == null)
            {
                Connection.DownPlate.Parameters.materialName = temp.Global.defComponentMaterialName;
            }
            if (RevitData.GetMaterial(Connection.BasePlate.Parameters.materialName) == null)
            {
                Connection.BasePlate.Parameters.materialName = temp.Global.defComponentMaterialName;
            }
            if (RevitData.GetMaterial(Connection.Wedge.Parameters.section.materialName) == null)
            {
                Connection.Wedge.Parameters.section.materialName = temp.Global.defComponentMaterialName;
            }
            if (RevitData.GetMaterial(Connection.Anchor.Parameters.Bolts.materialName) == null)
            {
                Connection.Anchor.Parameters.Bolts.materialName = temp.Global.defComponentMaterialName;
            }
            if (RevitData.GetMaterial(Connection.AnchorPlate.Parameters.materialName) == null)
            {
                Connection.AnchorPlate.Parameters.materialName = temp.Global.defComponentMaterialName;
            }
            if (RevitData.GetMaterial(Connection.AnchorWasher.Parameters.materialName) == null)
            {
                Connection.AnchorWasher.Parameters.materialName = temp.Global.defComponentMaterialName;
            }
            if (RevitData.GetMaterial(Connection.TopPlate.Parameters.materialName) == null)
            {
                Connection.TopPlate.Parameters.materialName = temp.Global.defComponentMaterialName;
            }
            if (RevitData.GetMaterial(Connection.Angle.Parameters.section.materialName) == null)
            {
                Connection.Angle.Parameters.section.materialName = temp.Global.defComponentMaterialName;
            }
        }

        /// <summary>
        /// Called from OnSetData. It has no body, so setting data runs no checks here.
        /// </summary>
        public void CheckData()
        {

        }

        /// <summary>
        /// Removes the bases linked to the selected columns and bases. Each column that pointed at
        /// a deleted base then has its link cleared, or its stored data removed. Bases are deleted
        /// only when their own data loads.
        /// </summary>
        public void OnClear()
        {
            List<FamilyInstance> instances = GetColumnBElementsFromSelection();
            List<FamilyInstance> toDelete = new List<FamilyInstance>();
            List<int> connections = new List<int>();
            ((Extension)ThisExtension).ThisData.SerializeContext = Data.ESerializeContext.ADDITIONAL;
            ((Extension)ThisExtension).ThisData.AdditionalParameters = Connection;
            // Bases are added by their own id. Columns add the ConnectionId from their stored
            // data, and only when that data loads. Duplicates are skipped.
            foreach (FamilyInstance fi in instances)
            {
                if (fi.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections)
                {
                    if (false == connections.Contains(fi.Id.IntegerValue))
                    {
                        connections.Add(fi.Id.IntegerValue);
                    }
                }
                else if (fi.Category.Id.IntegerValue == (int)(BuiltInCategory.OST_StructuralColumns))
                {// normalní sloup
                    Connection.SerialContext = ConnectionColumnB.ESerialContextColumnB.COLUMN;
                    // This load overwrites the shared Connection object. Its ConnectionId is read
                    // at once, before the next element is loaded.
                    if (this.LoadFromHost(fi, base.ThisMainExtension))
                    {
                        if (false == connections.Contains(Connection.ConnectionId))
                        {
                            connections.Add(Connection.ConnectionId);
                        }
                    }
                }
            }
            // Ids that no longer resolve to a family instance in the document are dropped here.
            foreach (int id in connections)
            {
                ElementId eid = new ElementId(id);
                FamilyInstance fi = m_CommandData.Application.ActiveUIDocument.Document.GetElement(eid) as FamilyInstance;
                if (fi != null)
                {
                    toDelete.Add(fi);
                }
            }
            // Nothing is loaded, deleted or shown when no base was found.
            if (toDelete.Count > 0)
            {
                Connection.SerialContext = ConnectionColumnB.ESerialContextColumnB.COMPLEX;
                base.ThisMainExtension.ThisData.SerializeContext = Data.ESerializeContext.CONNECTION | Data.ESerializeContext.ADDITIONAL;
                base.ThisMainExtension.ThisData.AdditionalParameters = Connection;

                // The deleted list is later matched against each column's ConnectionId. The
                // children list holds each distinct column named by a deleted base.
                List<int> deleted = new List<int>();
                List<int> children = new List<int>();
                Autodesk.REX.Framework.IREXProgress pg = ThisExtension.System.SystemBase.Tools.Progress;
                pg.Show(base.ThisExtension.GetWindowForParent());
                // The extra step keeps the bar short of its end until the loop finishes. The
                // second loop does the same with its own count.
                pg.Steps = toDelete.Count + 1;
                pg.Position = 0;
                foreach (FamilyInstance fi in toDelete)
                {
                    pg.Step();
                    // A base whose data does not load in the COMPLEX context is kept in the
                    // document, and its column is not revisited.
                    if (LoadFromHost(fi, base.ThisMainExtension))
                    {
                        if (false == children.Contains(Connection.ColumnId))
                        {
                            children.Add(Connection.ColumnId);
                        }
                        deleted.Add(fi.Id.IntegerValue);
                        // The ColumnId and the base id are recorded before the delete, because the
                        // base's data can no longer be read afterwards.
                        m_CommandData.Application.ActiveUIDocument.Document.Delete(fi.Id);
                    }
                }
                pg.Position = 0;
                pg.Steps = children.Count + 1;
                base.ThisMainExtension.ThisData.SerializeContext = Data.ESerializeContext.ADDITIONAL;
                foreach (int id in children)
                {
                    pg.Step();
                    Connection.SerialContext = ConnectionColumnB.ESerialContextColumnB.COLUMN;
                    ElementId eid = new ElementId(id);
                    Element fi = m_CommandData.Application.ActiveUIDocument.Document.GetElement(eid) as Element;
                    // The column's data is reloaded in the COLUMN context. A column that is gone,
                    // or that holds no data, is skipped.
                    if (fi != null && (LoadFromHost(fi, base.ThisMainExtension)))
                    {
                        // Only a link to a base deleted in this run is cleared. A link to some
                        // other base stays in place.
                        foreach (int idc in deleted)
                        {
                            if (idc == Connection.ConnectionId)
                            {
                                Connection.ConnectionId = -1;
                            }
                        }
                        // A column still linked to a surviving base keeps its updated data. A
                        // column left with no link has its stored data removed, with serial type
                        // 1.
                        if (Connection.ConnectionId > 0)
                        {
                            SaveToHost(fi, base.ThisMainExtension);
                        }
                        else
                        {
                            RemoveFromHost(fi, base.ThisMainExtension, 1);
                        }
                    }
                }
                pg.Hide();
            }
        }

        /// <summary>
        /// Returns the selected family instances that are structural connections or structural
        /// columns, in selection order. Unresolved ids and other categories are dropped.
        /// </summary>
        private List<FamilyInstance> GetColumnBElementsFromSelection()
        {
            List<FamilyInstance> ret = new List<FamilyInstance>();
            foreach (ElementId elemId in m_SeleElemIds)
            {
                FamilyInstance fi = m_CommandData.Application.ActiveUIDocument.Document.GetElement(elemId) as FamilyInstance;
                if (fi != null)
                {
                    if ((fi.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections) || (fi.Category.Id.IntegerValue == (int)(BuiltInCategory.OST_StructuralColumns)))  // OST_StructConnections == base; OST_StructuralColumns == column;
                    {
                        ret.Add(fi);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Rebuilds the lists in ThisData from a freshly initialized RevitData. It resets the
        /// default component material to the first entry, but leaves the joint code and the
        /// component defaults as they are.
        /// </summary>
        public override void OnRegionalSettingsChanged()
        {
            RevitData.Initialize();
            Data temp = base.ThisMainExtension.ThisData;
            if ((RevitData.Materials == null) || (RevitData.Materials.Count < 1))
            {
                temp.Global.availableMaterials = new string[] { By_Category };
            }
            else
            {
                temp.Global.availableMaterials = RevitData.Materials.ToArray();
            }
            temp.Global.defComponentMaterialName = temp.Global.availableMaterials[0];

            if ((RevitData.Concretes == null) || (RevitData.Concretes.Count < 1))
            {
                temp.Global.availableConcrets = new string[] { By_Category };
            }
            else
            {
                temp.Global.availableConcrets = RevitData.Concretes.ToArray();
            }

            temp.Global.availableBoltDiameters = new string[RevitData.Bolts.Count];
            RevitData.Bolts.Keys.CopyTo(temp.Global.availableBoltDiameters, 0);
            temp.Global.availableBoltsClasses = new string[RevitData.BoltsClasses.Count];
            RevitData.BoltsClasses.Keys.CopyTo(temp.Global.availableBoltsClasses, 0);
            temp.Global.availableAnchorBoltDiameters = new string[RevitData.Bolts.Count];
            RevitData.Bolts.Keys.CopyTo(temp.Global.availableAnchorBoltDiameters, 0);
            temp.Global.availableAnchorBoltsClasses = new string[RevitData.BoltsClasses.Count];
            RevitData.BoltsClasses.Keys.CopyTo(temp.Global.availableAnchorBoltsClasses, 0);
        }

        /// <summary>
        /// Builds the module data path from the engine's dedicated version name and the application
        /// context's name.
        /// </summary>
        private string GetConfigPath()
        {
            Autodesk.REX.Framework.REXEnvironment env = new Autodesk.REX.Framework.REXEnvironment(REX.Common.REXConst.ENG_DedicatedVersionName);
            return env.GetModulePath(Autodesk.REX.Framework.REXEnvironment.PathType.ptModuleData, base.ThisExtension.ThisApplication.Context.Name);
        }

        /// <summary>
        /// Picks a family name that is not yet used in the document. It is the localized family
        /// name, then the column id in parentheses, then a suffix that grows by one apostrophe per
        /// attempt.
        /// </summary>
        private string CreateFamilyName()
        {
            IList<Element> elems = REXGeometryRvt.FilterElements(m_CommandData.Application.ActiveUIDocument.Document, new System.Type[] { typeof(Family) });

            const int counter = 50;
            if (null != elems)
            {
                string add = "";
                // For column 123, the attempts are Name(123), then Name(123)' and Name(123)''.
                // This goes on for at most 50 attempts.
                for (int i = 0; i < counter; ++i)
                {
                    string name = string.Format("{0}({1}){2}", Resources.Strings.Texts.RVT_FamilyName, Connection.Column.Instance.Id.IntegerValue, add);
                    bool exists = false;
                    foreach (Family el in elems)
                    {
                        // The assignment inside the condition sets exists to the result of the
                        // match, and the loop stops at the first equal family name.
                        if (exists = el.Name.Equals(name))
                        {
                            break;
                        }
                    }
                    if (false == exists)
                    {
                        return name;
                    }
                    add += "'";
                }
            }
            // When all 50 attempts are taken, or the filter returned null, a new GUID makes the
            // name unique.
            System.Guid id = System.Guid.NewGuid();
            return string.Format("{0}({1})-{2}", Resources.Strings.Texts.RVT_FamilyName, Connection.Column.Instance.Id.IntegerValue, id.ToString());
        }

        /// <summary>
        /// Scans every non-type element in the active document and returns the family instances
        /// whose Symbol equals fs. CreateConnection uses this to see whether an old family is still
        /// in use.
        /// </summary>
        private List<FamilyInstance> GetFamilyInstanceOfSymbol(FamilySymbol fs)
        {
            FilteredElementCollector collector = new FilteredElementCollector(m_ActiveDocument);
            collector.WhereElementIsNotElementType();
            List<FamilyInstance> ret = new List<FamilyInstance>();
            FilteredElementIterator iter = collector.GetElementIterator();
            iter.Reset();
            while (iter.MoveNext())
            {
                FamilyInstance fi = iter.Current as FamilyInstance;
                if (fi != null)
                {
                    if (fi.Symbol == fs)
                    {
                        ret.Add(fi);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Asks the foundation object itself whether it exists. No base-type rule applies here.
        /// </summary>
        private bool CanCreateFundation()
        {
            return Connection.Fundation.Exists;
        }

        private bool CanCreateBearing()
        {
            // FIXED never gets a bearing. PINNED gets one only when Bearing.Exists is set and the
            // complement is not angles. Any other base type returns true.
            if (base.ThisData.Global.columnBaseType == Data.ColumnBaseType.FIXED)
            {
                return false;
            }
            else if (base.ThisData.Global.columnBaseType == Data.ColumnBaseType.PINNED)
            {
                if ((false == base.ThisData.Bearing.Exists) || (base.ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.angles))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Plates are always allowed. CreatePlateSolid then still checks BasePlate.Exists for the
        /// upper plate.
        /// </summary>
        private bool CanCreatePlate()
        {
            return true;
        }

        private bool CanCreateAnchorage()
        {
            return true;
        }

        /// <summary>
        /// Works out Stiffener.Exists and returns it. The value starts as true, and any base type
        /// other than FIXED or PINNED leaves it so.
        /// </summary>
        private bool CanCreateStiffener()
        {
            Connection.Stiffener.Exists = true;
            // FIXED: a stiffener exists exactly when a stiffener type other than none is chosen.
            if (base.ThisData.Global.columnBaseType == Data.ColumnBaseType.FIXED)
            {
                Connection.Stiffener.Exists = ((int)base.ThisData.BaseStiffTypes.stiffType != (int)Data.BaseStiffTypesParams.StiffTypes.none);
            }
            else if (base.ThisData.Global.columnBaseType == Data.ColumnBaseType.PINNED)
            {
                // PINNED: angles rule out a stiffener. None or welds require a stiffener type. Any
                // other complement keeps the true set above.
                switch (base.ThisData.BaseStiffTypes.pinnCompl)
                {
                    case Data.BaseStiffTypesParams.PinnCompls.angles:
                        Connection.Stiffener.Exists = false;
                        break;
                    case Data.BaseStiffTypesParams.PinnCompls.none:
                    case Data.BaseStiffTypesParams.PinnCompls.welds:
                        if ((int)base.ThisData.BaseStiffTypes.stiffType == (int)Data.BaseStiffTypesParams.StiffTypes.none)
                        {
                            Connection.Stiffener.Exists = false;
                        }
                        break;
                    default:
                        break;
                }
               
            }
            return Connection.Stiffener.Exists;
        }

        /// <summary>
        /// Angles exist only for a PINNED base whose complement is angles. The result is also
        /// stored on Connection.Angle.
        /// </summary>
        private bool CanCreateAngle()
        {
            Connection.Angle.Exists = ((base.ThisData.Global.columnBaseType == Data.ColumnBaseType.PINNED) && (base.ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.angles));
            return Connection.Angle.Exists;
        }

        private bool CanCreateWedge()
        {
            return true;
        }

        /// <summary>
        /// The solids are added in a fixed order: foundation, bearing, plates, anchorage,
        /// stiffener, angle, wedge. Each helper adds nothing when its element is not allowed or
        /// returns no solid.
        /// </summary>
        private List<REXSolid> CreateSolids()
        {
            var solids = new List<REXSolid>();

            CreateFundationSolid(ref solids);
            CreateBearingSolid(ref solids);
            CreatePlateSolid(ref solids);
            CreateAnchorageSolid(ref solids);
            CreateStiffenerSolid(ref solids);
            CreateAngleSolid(ref solids);
            CreateWedgeSolid(ref solids);
            return solids;
        }
        /// <summary>
        /// Builds the base's solids into a new connection family and places one instance of it in
        /// the connection's axes on the column. A base the column had before is deleted first, with
        /// its family when no other instance uses it. Both ends of the link are stored: the base
        /// keeps the column id, the column the base id.
        /// </summary>
        private FamilyInstance CreateConnection()
        {
            // The solids are built before the old base is deleted, so the new family's content
            // reflects the current data.
            List<REXSolid> solids = CreateSolids();
            REXFamilyFactory cfac = new REXFamilyFactory(m_ActiveDocument);
            Autodesk.REX.Framework.IREXProgress pg = CreateProgress(cfac, solids);
            try
            {
                // A base loaded from the selection, or found through the column's stored
                // ConnectionId, is replaced rather than duplicated.
                if (Connection.Instance != null)
                {
                    FamilySymbol oldSymbol = Connection.Instance.Symbol;
                    m_ActiveDocument.Delete(Connection.Instance.Id);
                    // The old family goes only when no instance of its symbol is left after the
                    // delete. If other columns still share it, it stays.
                    if ((oldSymbol != null) && (oldSymbol.Family != null) && (GetFamilyInstanceOfSymbol(oldSymbol).Count == 0))
                    {
                        m_ActiveDocument.Delete(oldSymbol.Family.Id);
                    }
                }
                // The progress bar moves one step for each callback from the family factory. Its
                // step count came from GetStepsCount in CreateProgress.
                FamilySymbol symbol = cfac.CreateFamily(CreateFamilyName(), solids, () => pg.Step());
                // The instance is placed at the origin and on the axes that SetColumnOrientation
                // set in ConnectionAnalyzer.
                FamilyInstance fi = cfac.CreateInstance(symbol, ConnectionAnalyzer.ConnectionOrigin, ConnectionAnalyzer.ConnectionX, ConnectionAnalyzer.ConnectionY, ConnectionAnalyzer.ConnectionZ);
                SetMaterials(fi);
                Connection.Instance = fi;
                // Both ids are set before saving, so the base's data names the column and the
                // column's data names the base.
                Connection.ConnectionId = fi.Id.IntegerValue;
                Connection.ColumnId = Connection.Column.Instance.Id.IntegerValue;
                base.ThisMainExtension.ThisData.AdditionalParameters = Connection;
                // The base is saved in the COMPLEX context, which holds the connection and
                // additional data blocks. The column is then saved with the additional block only.
                Connection.SerialContext = ConnectionColumnB.ESerialContextColumnB.COMPLEX;
                base.ThisMainExtension.ThisData.SerializeContext = Data.ESerializeContext.CONNECTION | Data.ESerializeContext.ADDITIONAL;
                SaveToHost(fi, base.ThisMainExtension);
                // The contexts are left at COLUMN and ADDITIONAL when this method returns.
                Connection.SerialContext = ConnectionColumnB.ESerialContextColumnB.COLUMN;
                base.ThisMainExtension.ThisData.SerializeContext = Data.ESerializeContext.ADDITIONAL;
                SaveToHost(Connection.Column.Instance, base.ThisMainExtension);
                return fi;
            }
            finally
            {
                // The progress bar is hidden on success and on failure alike. Exceptions still
                // reach the caller.
                pg.Hide();
            }
        }
        /// <summary>
        /// Each Create helper recalculates its solid with m_coeff before adding it, so every solid
        /// enters the family in the same units.
        /// </summary>
        private void CreateFundationSolid(ref List<REXSolid> solids)
        {
            if (CanCreateFundation())
            {
                var solid = Connection.Fundation.GetSolid();
                if (solid != null)
                {
                    solid.Recalculate(m_coeff);
                    solids.Add(solid);
                }
            }
        }
        private void CreateBearingSolid(ref List<REXSolid> solids)
        {
            // The bearing decision is written back into Data.Bearing.Exists, so the stored data
            // matches the generated geometry.
            Connection.Data.Bearing.Exists = CanCreateBearing();
            if (Connection.Data.Bearing.Exists)
            {
                var solid = Connection.Bearing.GetSolid();
                if (solid != null)
                {
                    solid.Recalculate(m_coeff);
                    solids.Add(solid);
                }
            }
        }
        /// <summary>
        /// The base plate is added only when it exists. The down plate is always requested, and is
        /// added whenever it returns a solid.
        /// </summary>
        private void CreatePlateSolid(ref List<REXSolid> solids)
        {
            if (CanCreatePlate())
            {
                if (Connection.BasePlate.Exists)
                {
                    REXSolid solid = Connection.BasePlate.GetSolid();
                    if (solid != null)
                    {
                        solid.Recalculate(m_coeff);
                        solids.Add(solid);
                    }
                }
                var solid2 = Connection.DownPlate.GetSolid();
                if (solid2 != null)
                {
                    solid2.Recalculate(m_coeff);
                    solids.Add(solid2);
                }
            }
        }
        private void CreateAnchorageSolid(ref List<REXSolid> solids)
        {
            if (CanCreateAnchorage())
            {
                var solid = Connection.Anchorage.GetSolid();
                if (solid != null)
                {
                    solid.Recalculate(m_coeff);
                    solids.Add(solid);
                }
            }
        }
        private void CreateStiffenerSolid(ref List<REXSolid> solids)
        {
            if (CanCreateStiffener())
            {
                var solid = Connection.Stiffener.GetSolid();
                if (solid != null)
                {
                    solid.Recalculate(m_coeff);
                    solids.Add(solid);
                }
            }
        }
        private void CreateAngleSolid(ref List<REXSolid> solids)
        {
            if (CanCreateAngle())
            {
                var solid = Connection.Angle.GetSolid();
                if (solid != null)
                {
                    solid.Recalculate(m_coeff);
                    solids.Add(solid);
                }
            }
        }
        private void CreateWedgeSolid(ref List<REXSolid> solids)
        {
            if (CanCreateWedge())
            {
                var solid = Connection.Wedge.GetSolid();
                if (solid != null)
                {
                    solid.Recalculate(m_coeff);
                    solids.Add(solid);
                }
            }
        }
        /// <summary>
        /// The progress bar is shown over the extension form before any family work starts. Its
        /// step count comes from the factory for these exact solids.
        /// </summary>
        private Autodesk.REX.Framework.IREXProgress CreateProgress(REXFamilyFactory cfac, List<REXSolid> solids)
        {
            Autodesk.REX.Framework.IREXProgress pg = ThisExtension.System.SystemBase.Tools.Progress;
            pg.Show(base.ThisExtension.GetForm());
            pg.Steps = cfac.GetStepsCount(solids);
            pg.Header = Resources.Strings.Texts.REX_ModuleDescription;
            pg.Text = Resources.Strings.Texts.RVT_ConnectionGeneration;
            return pg;
        }

        /// <summary>
        /// Sets a material parameter on the new instance for every component, including ones with
        /// no solid in this base. Whether a parameter matches depends on the names each component
        /// reports.
        /// </summary>
        private void SetMaterials(FamilyInstance fi)
        {
            SetMaterial(fi, Connection.Column);
            SetMaterial(fi, Connection.Fundation);
            SetMaterial(fi, Connection.BearingPlate);
            SetMaterial(fi, Connection.Bearing);
            SetMaterial(fi, Connection.DownPlate);
            SetMaterial(fi, Connection.BasePlate);
            SetMaterial(fi, Connection.Wedge);
            SetMaterial(fi, Connection.Anchor);
            SetMaterial(fi, Connection.AnchorPlate);
            SetMaterial(fi, Connection.AnchorWasher);
            SetMaterial(fi, Connection.StiffSimpleI);
            SetMaterial(fi, Connection.StiffTrapezoidI);
            SetMaterial(fi, Connection.TopPlate);
            SetMaterial(fi, Connection.Angle);
        }
        /// <summary>
        /// Looks up the component's referenced material in RevitData. The value goes into every
        /// instance parameter whose name equals the component's material parameter name.
        /// </summary>
        private void SetMaterial(FamilyInstance fi, ConnectionColumnBElement el)
        {
            string refMatValue = el.GetMaterial(false);
            Material mat = RevitData.GetMaterial(refMatValue);
            string matName = el.GetMaterial(true);
            foreach (Parameter par in fi.Parameters)
            {
                if (par.Definition.Name == matName)
                {
                    // An unknown material is written as the By_Category text. A known one is
                    // written as its element id.
                    if (mat == null)
                    {
                        par.SetValueString(By_Category);
                    }
                    else
                    {
                        ElementId matId = new ElementId(mat.Id.IntegerValue);
                        par.Set(matId);
                      
                    }
                }
            }
        }

        // *********************************************
        /// <summary>
        /// Selects connection from selection.
        /// </summary>
        /// <returns></returns>
        public override bool CreateConnectionOnSelection()
        {
            // Any exception, including ColumnBGenerationException, becomes false. The message is
            // not shown here.
            try
            {
                SetConnectionFromSelection();
            }
            catch
            {
                return false;
            }
            return true;
        }

        // *********************************************
        /// <summary>
        /// Creates connection from data established in Extension data context.
        /// </summary>
        /// <returns></returns>
        public override object Execute()
        {
            // Any failure during generation is swallowed and reported as a null result. Success
            // returns the new FamilyInstance.
            try
            {
                return CreateConnection();
            }
            catch
            {
                return null;
            }
        }

        // *********************************************
        /// <summary>
        /// Gets data of connection.
        /// </summary>
        /// <returns></returns>
        public override object GetConnectionData()
        {
            // The caller receives a copy of ThisData converted to general content. ThisData itself
            // is left in context form.
            var data = new Data(ThisData);
            data.ConvertContent2General(ThisMainExtension.ContentConverter);
            return data;
        }

        // *********************************************
        /// <summary>
        /// Gets all elements of connection.
        /// </summary>
        /// <returns></returns>
        public override object[] GetConnectionElements()
        {
            // Only the column is returned as a connection element. The base instance is not
            // included.
            return new object[] { Connection.Column.Instance };
        }

        // *********************************************
        /// <summary>
        /// Called in Begin event.
        /// </summary>
        public override void OnCreate()
        {
            Create();
        }

        // *********************************************
        /// <summary>
        /// Called in Run.
        /// </summary>
        public override void OnRun()
        {
            // The main form is hidden before generation starts. Unlike Execute, exceptions from
            // CreateConnection propagate from here.
            ThisMainExtension.UI.MainForm.Hide();
            CreateConnection();
        }

        // *********************************************
        /// <summary>
        /// Reads connection in selection.
        /// </summary>
        /// <returns></returns>
        public override bool ReadConnectionFromSelection()
        {
            try
            {
                SetConnectionFromSelection();
            }
            catch
            {
                return false;
            }
            return true;
        }

        // *********************************************
        /// <summary>
        /// Removes connection from selection.
        /// </summary>
        public override void RemoveConnection()
        {
            OnClear();
        }

        // *********************************************
        /// <summary>
        /// Resets connection data.
        /// </summary>
        public override void Reset()
        {
            // Only the connection object is replaced. ThisData, the selection ids and RevitData
            // are kept.
            Connection = new ConnectionColumnB(base.ThisMainExtension);
        }

        // *********************************************
        /// <summary>
        /// Sets application.
        /// </summary>
        /// <param name="app">Application.</param>
        public override void SetApplication(object app)
        {
            // Any other argument is ignored, and the command data from the constructor stays in
            // use.
            if (app is Autodesk.Revit.UI.ExternalCommandData)
            {
                m_CommandData = app as Autodesk.Revit.UI.ExternalCommandData;
            }
        }

        // *********************************************
        /// <summary>
        /// Sets connection data.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns></returns>
        public override bool SetConnectionData(object data)
        {
            if (data is Data)
            {
                Data new_data = data as Data;
                // Connection.Data is pointed at ThisData first, so the connection sees the updated
                // values. The new data is merged in, then converted to context content.
                Connection.Data = base.ThisMainExtension.ThisData;
                base.ThisMainExtension.ThisData.ActualizeParameters(new_data);
                ThisData.ConvertContent2Context(ThisMainExtension.ContentConverter);
                return true;
            }
            return false;
        }

        // *********************************************
        /// <summary>
        /// Sets selection.
        /// </summary>
        /// <param name="selection">Selection.</param>
        /// <param name="elements">Only elements, or geometries.</param>
        public override void SetSelection(object[] selection, bool elements)
        {
            // The stored selection is replaced, not extended. Later selection reads use only these
            // ids.
            m_SeleElemIds = new List<ElementId>();
            foreach (object selob in selection)
            {
                Element el = selob as Element;
                if (el != null)
                {
                    m_SeleElemIds.Add(el.Id);
                    continue;
                }
                // Non-element entries are read as integer element ids. An entry that cannot be
                // converted is skipped, and so is one whose id has no element.
                try
                {
                    ElementId id = new ElementId(System.Convert.ToInt32(selob));
                    if (m_CommandData.Application.ActiveUIDocument.Document.GetElement(id) != null)
                    {
                        m_SeleElemIds.Add(id);
                    }
                }
                catch
                {
                    continue;
                }
            }
            // The Revit UI selection is updated to match the ids kept here.
            m_CommandData.Application.ActiveUIDocument.Selection.SetElementIds(m_SeleElemIds);
        }
        public override void OnSetData()
        {
            CheckData();
        }

        /// <summary>
        /// Reports the clear as implemented and always returns true, whatever OnClear found or
        /// deleted.
        /// </summary>
        public override bool OnClear(out bool implemented)
        {
            implemented = true;
            OnClear();

            return true;
        }
        

       
        /// <summary>
        /// Same list rebuild as OnRegionalSettingsChanged, with the joint code set again at the
        /// end.
        /// </summary>
        public override void LoadDB()
        {
            RevitData.Initialize();
            Data temp = base.ThisMainExtension.ThisData;
            if ((RevitData.Materials == null) || (RevitData.Materials.Count < 1))
            {
                temp.Global.availableMaterials = new string[] { By_Category };
            }
            else
            {
                temp.Global.availableMaterials = RevitData.Materials.ToArray();
            }
            temp.Global.defComponentMaterialName = temp.Global.availableMaterials[0];

            if ((RevitData.Concretes == null) || (RevitData.Concretes.Count < 1))
            {
                temp.Global.availableConcrets = new string[] { By_Category };
            }
            else
            {
                temp.Global.availableConcrets = RevitData.Concretes.ToArray();
            }

            temp.Global.availableBoltDiameters = new string[RevitData.Bolts.Count];
            RevitData.Bolts.Keys.CopyTo(temp.Global.availableBoltDiameters, 0);
            temp.Global.availableBoltsClasses = new string[RevitData.BoltsClasses.Count];
            RevitData.BoltsClasses.Keys.CopyTo(temp.Global.availableBoltsClasses, 0);
            temp.Global.availableAnchorBoltDiameters = new string[RevitData.Bolts.Count];
            RevitData.Bolts.Keys.CopyTo(temp.Global.availableAnchorBoltDiameters, 0);
            temp.Global.availableAnchorBoltsClasses = new string[RevitData.BoltsClasses.Count];
            RevitData.BoltsClasses.Keys.CopyTo(temp.Global.availableAnchorBoltsClasses, 0);

            temp.Global.code = JointCodeNumber.jc000523;
        }
        /// <summary>
        /// Reloads only the content type that changed and refreshes only the lists that depend on
        /// it. A section reload updates RevitData but no list in ThisData.
        /// </summary>
        public override void LoadDB(REX.API.Steel.EContentType type, string dbName)
        {
            switch (type)
            {
                case REX.API.Steel.EContentType.rctSECTION:
                    RevitData.InitializeFamiliesSection(dbName);
                    break;
                case REX.API.Steel.EContentType.rctBOLT:
                    RevitData.InitializeBolts(dbName);
                    base.ThisData.Global.availableBoltDiameters = new string[RevitData.Bolts.Count];
                    RevitData.Bolts.Keys.CopyTo(base.ThisData.Global.availableBoltDiameters, 0); 
                    base.ThisData.Global.availableAnchorBoltDiameters = new string[RevitData.Bolts.Count];
                    RevitData.Bolts.Keys.CopyTo(base.ThisData.Global.availableAnchorBoltDiameters, 0);
                    break;
                case REX.API.Steel.EContentType.rctSTEEL_QUALITY:
                    RevitData.InitializeBoltsClasses(dbName);
                    base.ThisData.Global.availableBoltsClasses = new string[RevitData.BoltsClasses.Count];
                    RevitData.BoltsClasses.Keys.CopyTo(base.ThisData.Global.availableBoltsClasses, 0);
                    base.ThisData.Global.availableAnchorBoltsClasses = new string[RevitData.BoltsClasses.Count];
                    RevitData.BoltsClasses.Keys.CopyTo(base.ThisData.Global.availableAnchorBoltsClasses, 0);
                    break;
                // The material reload refreshes both the material and concrete lists, but does not
                // reset the default component material name.
                case REX.API.Steel.EContentType.rctMATERIAL:
                    RevitData.InitializeMaterials();
                    if ((RevitData.Materials == null) || (RevitData.Materials.Count < 1))
                    {
                        base.ThisData.Global.availableMaterials = new string[] { By_Category };
                    }
                    else
                    {
                        base.ThisData.Global.availableMaterials = RevitData.Materials.ToArray();
                    }
                    if ((RevitData.Concretes == null) || (RevitData.Concretes.Count < 1))
                    {
                        base.ThisData.Global.availableConcrets = new string[] { By_Category };
                    }
                    else
                    {
                        base.ThisData.Global.availableConcrets = RevitData.Concretes.ToArray();
                    }
                break;
            }
        }

        /// <summary>
        /// Writes extensible storage first, then the parameter data. Only the parameter save
        /// decides the returned result.
        /// </summary>
        protected bool SaveToHost(Element elem, Extension ext)
        {
            REX.Common.Revit.Parameters.REXRevitExtensibleStorage es = new REX.Common.Revit.Parameters.REXRevitExtensibleStorage();
            es.Save(elem, ext);
            return ext.Revit.Parameters.SaveToHost(elem);
        }
        /// <summary>
        /// The parameter data is read first and gives the result. Extensible storage is then read
        /// even when that load failed.
        /// </summary>
        protected bool LoadFromHost(Element elem, Extension ext)
        {
            bool ret = ext.Revit.Parameters.LoadFromHost(elem);
            REX.Common.Revit.Parameters.REXRevitExtensibleStorage es = new REX.Common.Revit.Parameters.REXRevitExtensibleStorage();
            es.Load(elem, ext);
            return ret;
        }
        /// <summary>
        /// Extensible storage is removed only when the data's version has reached the storage
        /// serialization version. The host parameters are removed in every case, and that result is
        /// returned.
        /// </summary>
        protected bool RemoveFromHost(Element elem, Extension ext, int serialType)
        {
            if (base.ThisData.VersionData >= base.ThisData.EsSerializationVersion)
            {
                REX.Common.Revit.Parameters.REXRevitExtensibleStorage es = new REX.Common.Revit.Parameters.REXRevitExtensibleStorage();
                es.RemoveData(elem, base.ThisExtension, serialType);
            }
            return ext.Revit.Parameters.RemoveFromHost(elem);
        }
    }

}
