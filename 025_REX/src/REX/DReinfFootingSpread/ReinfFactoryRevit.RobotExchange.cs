/*
 * Moves spread-footing reinforcement between the Revit document, the module's own data and a Robot
 * footing object (m_RobotFoot). GetArbitraryBarParams scans every Rebar in the document, lets
 * SearchUserBarInObject and ReconciliateRebarUser sort them into the m_delRebar lists, and turns
 * the user bars into ArbitraryBarInfo records. CheckSelectElement turns the current selection into
 * footing family instances. ExportToRobot writes steel, geometry, cover and bars into the Robot
 * footing through a fixed plan frame, and ImportFromRobot reads bars back through the inverse of
 * that frame. GetBarRebarBarFamiliesList and GetDiamList read the same shared lists and section
 * manager to list Revit bar types and diameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using Rcad.Common;

using Autodesk.REX.Framework;
using REX.API.Reinforcement;
using REX.DReinfFootingSpread.Resources.Strings;
using REX.Common;
using REX.Common.Structural.Material;
using REX.Common.Robot;
using REX.Common.Robot.Reinforcement;
using REX.Common.Reinforcement;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.ContentGenerator.Converters;
using ParameterState = REX.Common.REXParameter.ParameterState;
using Rebar = Autodesk.Revit.DB.Structure.Rebar;

namespace REX.DReinfFootingSpread
{
    partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        #region Robot bar types

        /// <summary>
        /// Bar type codes written to each RobotRebarNew: longitudinal for straight bars and dowels,
        /// transversal for stirrups.
        /// </summary>
        private const butl.IRCBarType BarTypeLongitudinal = (butl.IRCBarType)1;
        private const butl.IRCBarType BarTypeTransversal = (butl.IRCBarType)2;

        /// <summary>
        /// Subtype flags. The nonzero values are distinct powers of two, so a position and a
        /// direction can be ORed into one value. For example, BarSubTypeBottom | BarSubTypePlus is
        /// 4 | 256 = 260. Dowel is used on its own, and stirrups take None.
        /// </summary>
        private const butl.IRCBarSubType BarSubTypeNone = (butl.IRCBarSubType)0;
        private const butl.IRCBarSubType BarSubTypeTop = (butl.IRCBarSubType)1;
        private const butl.IRCBarSubType BarSubTypeBottom = (butl.IRCBarSubType)4;
        private const butl.IRCBarSubType BarSubTypeMultiply = (butl.IRCBarSubType)128;
        private const butl.IRCBarSubType BarSubTypePlus = (butl.IRCBarSubType)256;
        private const butl.IRCBarSubType BarSubTypeDowel = (butl.IRCBarSubType)8192;

        #endregion

        /// <summary>
        /// Returns true only when at least one user rebar was found, the section manager holds
        /// exactly one section, and the UI is allowed. In every other case it also resets
        /// ext.IsArbitrary. Each user rebar appends one ArbitraryBarInfo to
        /// ext.Data.Arbitrary.ArbitraryBars.
        /// </summary>
        public bool GetArbitraryBarParams()
        {
            // Look for  known armatures and do parametrical shapes on them
            // Look for unkwnown armatures and do user defined shapes on them

            bool _IsUserDefinedShapes;
            Extension ext = (Extension)ThisExtension;

            #region Get the Rebars for the function

            // In content-generator mode the rebar manager is initialized before the scan, and
            // InitializeCG(false) is called after the records are built.
            if (ext.Data.UsingContentGenerator)
                // UsingContentGenerator == true !
                m_REXRebarMng.Initialize();

            m_elements.Clear();

            // Collects every Rebar element of the active document. Non-Rebar results are skipped
            // by the cast in the loop.
            m_elements = REXGeometryRvt.FilterElements(m_commandData.Application.ActiveUIDocument.Document, new Type[] { typeof(Autodesk.Revit.DB.Structure.Rebar) });

            m_iter = m_elements.GetEnumerator();
            while (m_iter.MoveNext())
            {
                Rebar rebar = m_iter.Current as Rebar;
                if (rebar != null)
                {
                    // Look for the bars from the user (and the bars not used in rex)
                    SearchUserBarInObject(rebar);
                }
            }

            // Runs after the whole scan and before m_delRebarUSER is read below, so the loop sees
            // the reconciled list of user bars.
            ReconciliateRebarUser();

            // Each field of the record is filled only when its source exists. A bar with no shape,
            // no bar type or no count or spacing parameter keeps the record's defaults for those
            // fields.
            for (int i = 0; i < m_delRebarUSER.Count; i++)
            {
                Data.ArbitraryBarInfo b = new Data.ArbitraryBarInfo();

                RebarShape rebarShape = m_activeDocument.GetElement(m_delRebarUSER[i].GetShapeId()) as RebarShape;
                if (rebarShape != null)
                {
                    b.Style = rebarShape.RebarStyle.ToString();
                    b.BarShape = rebarShape.Name;
                }

                // The bar type gives the name shown to the user, and the rebar manager turns it
                // into a diameter and a steel name.
                RebarBarType rebarBarType = REXGeometryRvt.GetRebarBarType(m_delRebarUSER[i], m_activeDocument);

                if (rebarBarType != null)
                {
                    b.BarType = rebarBarType.Name;
                    b.Diameter = m_REXRebarMng.GetDiameter(rebarBarType);
                    b.Material = m_REXRebarMng.GetSteelName(rebarBarType);
                }

                Parameter pCount = m_delRebarUSER[i].get_Parameter(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS);
                if (pCount != null)
                {
                    b.Count = pCount.AsInteger();
                }

                Parameter pSpace = m_delRebarUSER[i].get_Parameter(Autodesk.Revit.DB.BuiltInParameter.REBAR_ELEM_BAR_SPACING);

                if (pSpace != null)
                {
                    // Spacing is stored in Revit's internal length and converted to the module's
                    // base unit through ext.Units.
                    b.Spacing = ext.Units.BaseFromInterface(pSpace.AsDouble(), EUnitType.UT_Length);
                }
                ext.Data.Arbitrary.ArbitraryBars.Add(b);
            }

            if (ext.Data.UsingContentGenerator)
                m_REXRebarMng.InitializeCG(false);

            // Arbitrary (user-defined) shapes are offered only for a single footing with a UI.
            // With several sections, or in NoUI mode, user bars are listed but not used as shapes.
            if (m_delRebarUSER.Count > 0 && m_REXSectMng.Count == 1 && !ext.ExtensionContext.Control.NoUI)
            {
                _IsUserDefinedShapes = true;
            }
            else
            {
                ext.IsArbitrary = false;
                _IsUserDefinedShapes = false;
            }

            #endregion

            return _IsUserDefinedShapes;
        }

        #region Private methods

        /// <summary>
        /// Returns an empty list, and leaves the section manager untouched, when nothing is
        /// selected. Otherwise it clears the section manager and passes each footing it finds
        /// through AddNewFamilyInst. A footing is reached in four ways: selected directly, as a
        /// member of a selected group, as the host of a selected rebar, or through its analytical
        /// model.
        /// </summary>
        private List<FamilyInstance> CheckSelectElement()
        {
            List<FamilyInstance> lstFamilyInst = new List<FamilyInstance>();

            if (m_SelectElemIds.Count == 0)
                return lstFamilyInst;

            // Clearing happens only after the empty-selection check, so an empty selection keeps
            // the previous sections.
            m_REXSectMng.Clear();


            foreach (ElementId elemId in m_SelectElemIds)
            {
                // One selected element can match only one of the four casts below, because the
                // types differ, but several selected elements can lead to the same footing.
                Element element = m_activeDocument.GetElement(elemId);

                // Check FamilyInstance
                FamilyInstance famInst = element as FamilyInstance;
                if (famInst != null)
                {
                    // Only instances whose StructuralType is Footing are taken. Beams, columns and
                    // other family instances in the selection are ignored.
                    StructuralType structuralType = famInst.StructuralType;

                    if (famInst != null &&
                        structuralType.Equals(StructuralType.Footing))
                    {
                        AddNewFamilyInst(lstFamilyInst, famInst);
                    }
                }

                // Check a group
                Group group = element as Group;
                if (group != null)
                {
                    // Only direct members are examined. A member that is itself a group is neither
                    // a FamilyInstance nor expanded, so its footings are not found. Members whose
                    // id no longer resolves are skipped.
                    foreach (ElementId id in group.GetMemberIds())
                    {
                        Element memberElement = m_activeDocument.GetElement(id);
                        if (memberElement == null)
                            continue;

                        famInst = memberElement as FamilyInstance;
                        if (famInst != null)
                        {
                            StructuralType structuralType = famInst.StructuralType;

                            if (famInst != null &&
                                structuralType.Equals(StructuralType.Footing))
                            {
                                AddNewFamilyInst(lstFamilyInst, famInst);
                            }
                        }
                    }
                }

                // Check rebar
                Rebar rebar = element as Rebar;
                if (rebar != null)
                {
                    // A selected rebar stands for its host. The host is added only if it is a
                    // footing family instance.
                    ElementId hostId = rebar.GetHostId();
                    famInst = m_activeDocument.GetElement(hostId) as FamilyInstance;
                    if (famInst != null)
                    {
                        StructuralType structuralType = famInst.StructuralType;

                        if (famInst != null &&
                            structuralType.Equals(StructuralType.Footing))
                        {
                            AddNewFamilyInst(lstFamilyInst, famInst);
                        }
                    }
                }

                // Check analytical model
                AnalyticalModel analyticalModel = element as AnalyticalModel;
                if (analyticalModel != null)
                {
                    // GetElementId on the analytical model gives the physical element it belongs
                    // to, which is then checked like a direct selection.
                    famInst = m_activeDocument.GetElement(analyticalModel.GetElementId()) as FamilyInstance;
                    if (famInst != null)
                    {
                        if (famInst.StructuralType.Equals(StructuralType.Footing))
                        {
                            AddNewFamilyInst(lstFamilyInst, famInst);
                        }
                    }
                }
            }

            return lstFamilyInst;
        }

        /// <summary>
        /// param is indexed by section, so it must hold at least m_REXSectMng.Count entries. If any
        /// section has its reinforcement Required or Default and other rebars exist
        /// (m_delRebarOTHER), the user is asked Yes/No. Answering No raises an Abort-level error.
        /// </summary>
        private void CheckDialog(ParameterState[] param)
        {
            // Starts as Yes, so when no dialog is shown nothing is aborted.
            DialogResult dialogResult = DialogResult.Yes;

            ParameterState UseOrNotREXArmatur = ParameterState.Free;
            for (int i = 0; i < m_REXSectMng.Count; i++)
                if (param[i] == ParameterState.Required || param[i] == ParameterState.Default)
                {
                    UseOrNotREXArmatur = ParameterState.Required;
                    break;
                }

            if (m_delRebarOTHER.Count != 0 && UseOrNotREXArmatur == ParameterState.Required)
            {
                dialogResult = MessageBox.Show(ThisExtension.GetWindowForParent(), Texts.ErrorReinforcementInfo, Texts.REX_ModuleDescription, MessageBoxButtons.YesNo);
            }

            if (dialogResult == DialogResult.No)
                ((Extension)ThisExtension).GenerateError("", REXErrorLevel.Abort);
        }

        /// <summary>
        /// Maps a section cut to a slot 0–3. Any other value falls back to 0, the same slot as
        /// O_X_DOWN.
        /// </summary>
        private int GetIndxByTypeCut(REXSectionTypeCut typeCut)
        {
            switch (typeCut)
            {
                case REXSectionTypeCut.O_X_DOWN: { return 0; }
                case REXSectionTypeCut.O_X_UP: { return 1; }
                case REXSectionTypeCut.O_Y_DOWN: { return 2; }
                case REXSectionTypeCut.O_Y_UP: { return 3; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Inverse of the overload above. The four cuts round-trip exactly, and any other index
        /// falls back to O_X_DOWN.
        /// </summary>
        private REXSectionTypeCut GetIndxByTypeCut(int typeCut)
        {
            switch (typeCut)
            {
                case 0: { return REXSectionTypeCut.O_X_DOWN; }
                case 1: { return REXSectionTypeCut.O_X_UP; }
                case 2: { return REXSectionTypeCut.O_Y_DOWN; }
                case 3: { return REXSectionTypeCut.O_Y_UP; }
                default: { return REXSectionTypeCut.O_X_DOWN; }
            }
        }

        /// <summary>
        /// Reads the bars of the analysis host's footing (the one handed over, else the current
        /// one; all of them, the module's too) back: bars and stirrups with the zones of their copies and their directions, as
        /// free-form shapes (bArbitraryImport stays false: they are kept as free-form bars) in the
        /// module's frame, the two steels, no concrete, and the footing's cover. False when there
        /// is no footing or it has no bars.
        /// </summary>
        private bool ImportFromRobot(REX.Common.Robot.RobotImport import, RnfSpreadFootGeomParam GeomPar,
            out List<RnfBar> rnfBarList, out List<RnfStirrup> rnfStirrupList,
            out List<List<RnfDistZone>> rnfBarZonesArray, out List<List<RnfDistZone>> rnfStirrupZonesArray,
            out List<double[]> distDirVecBars, out List<double[]> distDirVecStirrups,
            out List<REXMaterialSteel> steelMatArray, out REXMaterialConcrete concreteMat, out REX.Common.Structural.Concrete.REXCover concreteCover,
            out List<AREXRnfShapeBar> arbitraryShapeBars, out List<AREXRnfShapeStirrup> arbitraryShapeStirrups, out bool bArbitraryImport)
        {
            rnfBarList = new List<RnfBar>();
            rnfStirrupList = new List<RnfStirrup>();
            rnfBarZonesArray = new List<List<RnfDistZone>>();
            rnfStirrupZonesArray = new List<List<RnfDistZone>>();
            distDirVecBars = new List<double[]>();
            distDirVecStirrups = new List<double[]>();
            steelMatArray = new List<REXMaterialSteel>();
            concreteMat = null;
            concreteCover = null;
            arbitraryShapeBars = new List<AREXRnfShapeBar>();
            arbitraryShapeStirrups = new List<AREXRnfShapeStirrup>();
            bArbitraryImport = false;

            // The footing already bound to this command wins. Only when m_RobotFoot is null is the
            // import's current footing used.
            RobotOM.IRConcrFooting foot = m_RobotFoot ?? (import != null ? import.GetCurrentRnfFoot() : null);
            // Every out parameter is assigned before this point, so a false return still hands
            // back empty lists and null materials.
            if (foot == null)
                return false;
            RobotReinfSettings settings = new RobotReinfSettings();
            // The two steel names go into settings for the converter. steelMatArray gets them in
            // fixed order: index 0 transverse, index 1 longitudinal.
            settings.LongSteelName = foot.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT);
            settings.TranSteelName = foot.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_TRANSMAT);
            steelMatArray.Add(new REXMaterialSteel { Name = settings.TranSteelName });
            steelMatArray.Add(new REXMaterialSteel { Name = settings.LongSteelName });
            // The cover is built with an empty name and the footing's nominal calculation cover.
            concreteCover = new REX.Common.Structural.Concrete.REXCover("", foot.CalculationOptions.NominalCover);

            butl.RCReinforcement reinf = (butl.RCReinforcement)foot.Reinforcement;
            // The bars are converted to RobotRebarNew before any geometry is read, so a footing
            // without bars returns early and never touches GeomData.
            List<RobotRebarNew> bars = new RobotRC2RobotRebarNew().ConvertBars(reinf, (RobotOM.IRConcrReinforcingBars)reinf.Bars, true);
            if (bars.Count == 0)
                return false;
            // Back from the frame ExportToRobot puts the bars in (its origin on the outline's low
            // corner plus half the footing's size, plan axes turned by a quarter turn).
            double Length, Width, d1, d2, d3, d4, d5, d6, d7, d8, d9, d10;
            // Only Length and Width are used here. The other ten geometry values are read and
            // discarded.
            Data.GetRsaGeomParams(((Extension)ThisExtension).Data.GeomData, false, out Length, out Width, out d1, out d2, out d3, out d4,
                out d5, out d6, out d7, out d8, out d9, out d10);
            double[] box = REXGeometry.GetBoundaryBox(GeomPar.dblOutlineBottom);
            // The origin is the outline's low corner moved by half the width in X and half the
            // length in Y, each clamped to the box maximum. Example: box (0,0,0)–(4,3,1), Width 2,
            // Length 4 gives x = min(4, 0+1) = 1, y = min(3, 0+2) = 2, z = min(1, 0) = 0.
            double[] origin = { Math.Min(box[3], box[0] + (0.5 * Width)), Math.Min(box[4], box[1] + (0.5 * Length)), Math.Min(box[5], box[2]) };
            TransformDbl back = new TransformDbl();
            // This origin and basis are the inverse of ExportToRobot's transform: the rotation is
            // transposed and the origin is −Rᵀ·O. With O = (1,2,0) the back origin is (2,−1,0),
            // and O + 1·(0,1,0) + 2·(−1,0,0) maps back to (0,0,0).
            back.Origin = new double[] { origin[1], -origin[0], -origin[2] };
            back.BasisX = new double[] { 0.0, 1.0, 0.0 };
            back.BasisY = new double[] { -1.0, 0.0, 0.0 };
            back.BasisZ = new double[] { 0.0, 0.0, 1.0 };
            // The converter fills every bar, zone, direction and free-form output list in a single
            // Convert call, using the shape code table from the import.
            RobotRebarNew2AREXRnf cnv = new RobotRebarNew2AREXRnf(import.GetNewRobotReinfShapeCode(), settings, back);
            cnv.Convert(ref bars, out rnfBarList, out rnfBarZonesArray, out distDirVecBars, out rnfStirrupList, out rnfStirrupZonesArray, out distDirVecStirrups,
                out arbitraryShapeBars, out arbitraryShapeStirrups);
            return true;
        }

        /// <summary>
        /// Returns false when the Robot application is unavailable (or reading it throws), when no
        /// footing is bound, or when the geometry values cannot be built. That last case also
        /// raises a Fail error. Otherwise it writes steel, cover and optionally geometry. When bars
        /// are transferred it rebuilds them, sends them to the footing and switches ext.Data to the
        /// RST state. _ErrCode is set to 0 and not changed here.
        /// </summary>
        private bool ExportToRobot(REX.Common.Robot.RobotImport import, 
            RnfSpreadFootGeomParam GeomPar, RnfSpreadFootBarParam BarPar, RnfSpreadFootDowelsParam DowelPar, 
            RnfSpreadFootStirParam StirrPar, RnfSpreadFootSteelElemParam SteelPar,
            RnfSpreadFoot Reinf, Rcad.Common.RCAD_DB_Bar[] dbParm,
            Extension ext,
            bool IsReinfObject, bool _IsFreezed, bool _TransferGeometry, bool _TransferReinforcement,
            Common.Structural.Material.REXMaterialConcrete _ConcretePar, out int _ErrCode)
        {
            _ErrCode = 0;

            try
            {
                if (ThisExtension.Robot.RobotApplication == null)
                    return false;
            }
            catch (System.Exception e)
            {
                return false;
            }

            if (m_RobotFoot == null)
                return false;

            // Holds the NoUI flag. When it is true, no progress steps are set or advanced and
            // CreateRnf gets a null progress object.
            bool Progressbar = ext.ExtensionContext.Control.NoUI;

            import.RobotInteractive = false;

            Data.ParametricReinf prnf = ext.Data.ParamRnf;
            Data.ArbitraryReinf arnf = ext.Data.ArbitRnf;

            List<String> rebarDesc = new List<String>();
            List<String> stirrDesc = new List<String>();

            #region Создание cтержневой арматуры

            // Shapes are regenerated before export. Parametric data is cleared and rebuilt through
            // the content generator from Reinf and SteelPar.
            if (_TransferReinforcement)
            {
                // Create parametric Bars
                if (prnf.Exist)
                {
                    ext.Data.ParamRnf.Clear();
                    GetParametricShapesCG(Reinf, SteelPar, import.GetShapeDbName());
                }
                // Create arbitrary Bars
                if ((arnf.Exist && (ext.Data.SourceProgram == eSourceProgram.RSA && ext.Data.ShapeDbName != import.GetShapeDbName())
                    || (ext.Data.SourceProgram != eSourceProgram.RSA)))
                {
                    GetArbitraryShapes(SteelPar, import.GetShapeDbName());
                }
            }
            #endregion

            #region Создание конструктивного объекта

            bsf.RCFoot pObj = ((bsf.RCFoot)m_RobotFoot);
            if (pObj == null) return false;

            // The footing's element count follows the number of element ids in the settings, when
            // there are any.
            if (m_Settings.ElementIDs != null) m_RobotFoot.NumberOfElements = m_Settings.ElementIDs.Count;

            // Если есть, то активируем набор нужной арматурной стали
            butl.RCSteel pSteel = (butl.RCSteel)pObj.Steel;

            // Steel names are set only when reinforcement is transferred. The reinforcement is
            // then unfrozen so it can be edited, and it is frozen again with _IsFreezed only
            // inside the bar-creation branch below.
            if (_TransferReinforcement)
            {
                pSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_TRANSMAT, m_Settings.TranSteelName);
                pSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT, m_Settings.LongSteelName);
            }

            ((butl.RCReinforcement)pObj.Reinforcement).Freeze(false);

            #endregion

            #region Передали геометрию

            Data data = ext.Data;
            DataGeometry geometry = data.GeomData;


            double Length, Width, CoverNormUp, CoverNormDwon, CoverNormLeft, CoverNormRight, MinDistCol, MaxDistCol, LengthRight, LengthLeft;
            double LengthUp, LengthDown;

            // GetRsaGeomParams (with true) turns the module geometry into Robot footing values. If
            // it fails, the export stops before geometry or bars are written.
            if (!Data.GetRsaGeomParams(data.GeomData, true,
                out Length, out Width,
                out CoverNormUp, out CoverNormDwon, out CoverNormLeft, out CoverNormRight,
                out MinDistCol, out MaxDistCol, out LengthRight, out LengthLeft,
                out LengthUp, out LengthDown))
            {
                ext.GenerateError(Texts.ErrorElement + System.Console.Out.NewLine + Texts.ErrorElementSpan,
                    Autodesk.REX.Framework.REXErrorLevel.Fail);
                return false;
            }

            // Geometry is written only when requested. The trapezoid flag comes from the footing
            // type, and the concrete goes along with it.
            if (_TransferGeometry)
            {
                import.SetFootGeom(ref pObj, geometry.typeFooting == TypeFooting.TRAPEZOID,
                    Length, Width,
                    MinDistCol, MaxDistCol,
                    LengthRight, LengthLeft,
                    CoverNormUp, CoverNormDwon,
                    LengthUp, LengthDown,
                    CoverNormLeft, CoverNormRight,
                    _ConcretePar);
            }

            #endregion

            #region Cover check

            // The cover is written on every successful path, whatever the transfer flags are.
            pObj.CalculationOptions.Cover = ext.Data.FormsRnfB.NewCover.Distance;

            #endregion

            #region Создание Арматуры

            // Bars are created only when reinforcement is transferred for a reinforcement object
            // and the footing is to be frozen or the run has no UI. The non-short-circuit & and |
            // give the same result as && and ||.
            if ((_TransferReinforcement & IsReinfObject) &&
                (_IsFreezed | Progressbar))
            {
                #region Variables

                List<RobotRebarNew> lstNetRebar = new List<RobotRebarNew>();
                List<RobotRebarNew> lstNetStir = new List<RobotRebarNew>();

                AREXRnfUtil Util = new AREXRnfUtil();

                //Converter from spreadfoot to RCAD Common              
                double[] geomPoint = REX.Common.Geometry.REXGeometry.GetBoundaryBox(GeomPar.dblOutlineBottom);

                // Same frame as ImportFromRobot builds: low outline corner plus half Width in X
                // and half Length in Y, clamped by the box maximum, with z taken from the box
                // minimum.
                double limitX = Math.Min(geomPoint[3], geomPoint[0] + (0.5 * Width));
                double limitY = Math.Min(geomPoint[4], geomPoint[1] + (0.5 * Length));
                double limitZ = Math.Min(geomPoint[5], geomPoint[2]);

                REX.Common.Geometry.TransformDbl transRnfDbl = new REX.Common.Geometry.TransformDbl();
                transRnfDbl.Origin = new double[] { limitX, limitY, limitZ };

                // A quarter turn in plan: under origin-plus-basis composition, module x maps to
                // global −Y and module y to global +X. ImportFromRobot applies the transposed
                // basis to undo it.
                transRnfDbl.BasisX = new double[] { 0.0, -1.0, 0.0 };
                transRnfDbl.BasisY = new double[] { 1.0, 0, 0 };
                transRnfDbl.BasisZ = new double[] { 0, 0, 1.0 };

                AREXRnf2RobotRebarNew conv = new AREXRnf2RobotRebarNew(import.GetNewRobotReinfShapeCode(), transRnfDbl);
                #endregion

                #region Parametrical bar reinforcemet
                if (prnf.Exist)
                {
                    #region RSA Type - MultipleRowsOfBars
                    // Bar slot i picks the subtype: 0 bottom Plus, 1 bottom Multiply, 2 top Plus,
                    // 3 and above top Multiply. The loop runs over Reinf.Bar but reads
                    // prnf.Bars[i], so both must have at least as many entries.
                    if (Reinf.numBar > 0)
                    {
                        for (int i = 0; i < Reinf.Bar.GetLength(0); i++)
                        {
                            RobotRebarNew parametricRebar;
                            parametricRebar = conv.ConvertBar(prnf.Bars[i]);
                            switch (i)
                            {
                                case 0:
                                    parametricRebar.BarType = BarTypeLongitudinal;
                                    parametricRebar.BarSubType = BarSubTypeBottom | BarSubTypePlus;
                                    break;
                                case 1:
                                    parametricRebar.BarType = BarTypeLongitudinal;
                                    parametricRebar.BarSubType = BarSubTypeBottom | BarSubTypeMultiply;
                                    break;
                                case 2:
                                    parametricRebar.BarType = BarTypeLongitudinal;
                                    parametricRebar.BarSubType = BarSubTypeTop | BarSubTypePlus;
                                    break;
                                default:
                                    parametricRebar.BarType = BarTypeLongitudinal;
                                    parametricRebar.BarSubType = BarSubTypeTop | BarSubTypeMultiply;
                                    break;
                            }

                            // The first segment of the bar, from point 0 to point 1, gives a
                            // vector whose Normal is passed as the direction along which insertion
                            // points are laid out in the bar's distribution zone.
                            double[] point1 = REXGeometry.GetXYZ(Reinf.Bar[i].dblPoints, 0);
                            double[] point2 = REXGeometry.GetXYZ(Reinf.Bar[i].dblPoints, 1);

                            RCADVector vec = new RCADVector(new RCADPoint(point1), new RCADPoint(point2));
                            RCADVector normal = vec.Normal;
                            conv.SetInsPnts(Reinf.Bar[i], parametricRebar, Reinf.BarDistZone[i], normal.ToArray());

                            lstNetRebar.Add(parametricRebar);
                        }
                    }
                    #endregion

                    #region RSA Type - Dowel
                    // Dowels get type and subtype only. No insertion points are set for them here.
                    if (Reinf.numDowel > 0)
                    {
                        for (int i = 0; i < Reinf.Dowel.GetLength(0); i++)
                        {
                            RobotRebarNew dowel = null;

                            dowel = conv.ConvertBar(prnf.Dowels[i]);
                            dowel.BarType = BarTypeLongitudinal;
                            dowel.BarSubType = BarSubTypeDowel;

                            lstNetRebar.Add(dowel);
                        }
                    }
                    #endregion

                    #region RSA Type - Stir
                    // Only the first parametric stirrup is exported. Under a circular column it
                    // becomes a round stirrup of diameter 2·(radius − cover), e.g. radius 0.3 and
                    // cover 0.05 give 0.5. Otherwise it is a normal stirrup. Its insertion points
                    // come from Reinf's stirrup zone and direction.
                    if (Reinf.numStir > 0)
                    {
                        RobotRebarNew roundStir;
                        if (GeomPar.ColumnShape == eSpreadFootColumn.CIRCLE)
                        {
                            roundStir = conv.ConvertRoundStir(prnf.Stirrups[0], 2 * (GeomPar.dblRadius - StirrPar.dblCover), 0);
                        }
                        else
                        {
                            roundStir = conv.ConvertStir(prnf.Stirrups[0]);
                        }

                        roundStir.BarType = BarTypeTransversal;
                        roundStir.BarSubType = BarSubTypeNone;

                        conv.SetInsPnts(Reinf.Stir, roundStir, Reinf.StirDistZone, Reinf.StirDistVec);

                        lstNetStir.Add(roundStir);
                    }
                    #endregion
                }

                #endregion

                #region Arbitrary Bars
                List<RobotRebarNew> lstArbitraryRebar = new List<RobotRebarNew>();
                List<RobotRebarNew> lstArbitraryStirrup = new List<RobotRebarNew>();

                #region Create the stirrups
                // StirZones is indexed in step with Stirrups through iIndStiUser. A stirrup whose
                // zone entry has no zones gets no insertion points from this call.
                if (arnf.Stirrups.Count > 0)
                {
                    int iIndStiUser = 0;
                    foreach (AREXRnfShapeStirrup stirrup in arnf.Stirrups)
                    {
                        RobotRebarNew bar = conv.ConvertStir(stirrup);
                        bar.BarType = BarTypeTransversal;
                        bar.BarSubType = BarSubTypeNone;

                        if (arnf.StirZones[iIndStiUser].NumZones > 0)
                        {
                            conv.SetInsPnts(stirrup.GetStirrup(), bar, arnf.StirZones[iIndStiUser].GetZonesArray());
                        }

                        lstArbitraryStirrup.Add(bar);
                        iIndStiUser++;
                    }
                }
                #endregion

                #region Create the bars
                if (arnf.Bars.Count > 0)
                {
                    // The split height is the mean of the z values (index 2) of the bottom and top
                    // outlines' first points. With bottom at 0 and top at 1 it is 0.5, and a bar
                    // whose first point lies below that is tagged Bottom, otherwise Top.
                    double findisBottomBarsOnArc = (GeomPar.dblOutlineBottom[2] + GeomPar.dblOutlineTop[2]) / 2;

                    int iIndBarsUser = 0;
                    foreach (AREXRnfShapeBar curBar in arnf.Bars)
                    {
                        RobotRebarNew bar = conv.ConvertBar(curBar);
                        bar.BarType = BarTypeLongitudinal;

                        if (curBar.GetBar().dblPoints[2] < findisBottomBarsOnArc)
                            bar.BarSubType = BarSubTypeBottom;
                        else
                            bar.BarSubType = BarSubTypeTop;
                            

                        RnfBar rnfbar = curBar.GetBar();

                        // Direction comes from the unit vector of the bar's first segment. An x
                        // component below 0.001 means the bar runs along module Y and gets Plus;
                        // anything else gets Multiply. Example: segment (0,2,0) gives unit
                        // (0,1,0), so Plus; (3,0,0) gives Multiply.
                        if (Math.Abs(REXGeometry.GetUnitVector(REXGeometry.Subtract(REXGeometry.GetXYZ(rnfbar.dblPoints, 1),
                            REXGeometry.GetXYZ(rnfbar.dblPoints, 0)))[0]) < 0.001)
                        {
                            bar.BarSubType = bar.BarSubType | BarSubTypePlus;
                        }
                        else
                        {
                            bar.BarSubType = bar.BarSubType | BarSubTypeMultiply;
                        }
                        // BarZones is kept in step with Bars through iIndBarsUser. Insertion
                        // points are set only when the bar's zone entry has zones.
                        if (arnf.BarZones[iIndBarsUser].NumZones > 0)
                        {
                            conv.SetInsPnts(curBar.GetBar(), bar, arnf.BarZones[iIndBarsUser].GetZonesArray());
                        }

                        lstArbitraryRebar.Add(bar);
                        iIndBarsUser++;
                    }
                }
                #endregion
                #endregion

                #region Progress
                // Progress length is the total number of insertion points of the families that
                // exist, plus four. Example: two bars with 5 points each and one stirrup with 3
                // points give 13 + 4 = 17 steps.
                int Step = 0;
                if (prnf.Exist)
                {
                    for (int i = 0; i < lstNetRebar.Count; i++)
                    {
                        Step += lstNetRebar[i].InsertionPoints.Count;
                    }
                    for (int i = 0; i < lstNetStir.Count; i++)
                    {
                        Step += lstNetStir[i].InsertionPoints.Count;
                    }
                }

                if (arnf.Exist)
                {
                    for (int i = 0; i < lstArbitraryRebar.Count; i++)
                    {
                        Step += lstArbitraryRebar[i].InsertionPoints.Count;
                    }
                    for (int i = 0; i < lstArbitraryStirrup.Count; i++)
                    {
                        Step += lstArbitraryStirrup[i].InsertionPoints.Count;
                    }
                }

                Step = Step + 4; //Arymatur definieren, Abstand definieren, Arymatur erstellen, Fundamentequation
                // Three of the extra steps are taken by the Step calls in this method: here, after
                // the Span loop, and after the data update.
                if (!Progressbar) ext.System.SystemBase.Tools.Prograss.Steps = Step;

                if (!Progressbar) ext.System.SystemBase.Tools.Prograss.Step();
                #endregion

                #region Create Reinforcement

                butl.RCReinforcement pRCReinforcment = (butl.RCReinforcement)pObj.Reinforcement;
                butl.RCReinforcingBars pBars = pRCReinforcment.Bars;
                butl.RCGeometry pGeometry = pObj.Geometry;

                #region Set manually Span to 1.

                // Every bar and stirrup, parametric or arbitrary, is given span 1 before creation.
                foreach (RobotRebarNew rebar in lstNetRebar)
                {
                    rebar.Span = 1;
                }

                foreach (RobotRebarNew stirrup in lstNetStir)
                {
                    stirrup.Span = 1;
                }

                foreach (RobotRebarNew curBar in lstArbitraryRebar)
                {
                    curBar.Span = 1;
                }

                foreach (RobotRebarNew stirrup in lstArbitraryStirrup)
                {
                    stirrup.Span = 1;
                }
                #endregion

                if (!Progressbar) ext.System.SystemBase.Tools.Prograss.Step();


                // Arbitrary bars are created before parametric ones. Both calls work on the same
                // reinforcement and steel objects passed by ref.
                if (arnf.Exist)
                {
                    import.CreateRnf(ref pRCReinforcment, ref pSteel, ref lstArbitraryRebar, ref lstArbitraryStirrup, Progressbar ? null : ext.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateArbitrary);
                }

                if (prnf.Exist)
                {
                    import.CreateRnf(ref pRCReinforcment, ref pSteel, ref lstNetRebar, ref lstNetStir, Progressbar ? null : ext.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateParametric);
                }

                ((butl.RCReinforcement)pObj.Reinforcement).Freeze(_IsFreezed);

                #endregion

                #region Create DataClassData

                // After a bar export the module data is switched to the RST state. The content
                // generator is on, the bar database name comes from the import, dynamic update is
                // off and the info data is cleared.
                ext.Data.UsingContentGenerator = true;
                ext.Data.BarDbName = import.GetDbName();

                ext.Data.SourceProgram = eSourceProgram.RST;

                ext.Data.EnableDynamicUpdate = false;
                ext.Data.InfoData.Clear();

                RobotOM.IRConcrFooting pConcrFootingAR = (RobotOM.IRConcrFooting)pObj;

                // GeomData is rebuilt from the same values that were sent, plus pier type, element
                // count and rotation read back from the footing.
                ext.Data.GeomData = Data.GetRsaGeomToRex(true,
                    Length, Width,
                    CoverNormUp, CoverNormDwon, CoverNormLeft, CoverNormRight,
                    MinDistCol, MaxDistCol,
                    LengthRight, LengthLeft, LengthUp, LengthDown,
                    (geometry.typeFooting == TypeFooting.TRAPEZOID),
                    false,
                    (int)pConcrFootingAR.Geometry.PierType,
                    pConcrFootingAR.NumberOfElements,
                    pConcrFootingAR.FootRotation);

                RobotOM.IRConcrFooting iRCFooting = (RobotOM.IRConcrFooting)pObj;
                // The module parameters are stored on the host under the footing's UniqueId,
                // replacing whatever was stored there.
                ext.Robot.Parameters.SaveToHost(iRCFooting.UniqueId, REXSystem.DataOperationType.Replace);

                if (!Progressbar) ext.System.SystemBase.Tools.Prograss.Step();

                #endregion
            }

            #endregion

            pObj = null;

            return true;
        }

        /// <summary>
        /// Returns the distinct diameters of REX and user rebars, sorted ascending. Duplicates are
        /// removed by exact double equality. User rebars are read only when the REX list is
        /// non-empty; otherwise the result is empty.
        /// </summary>
        private List<double> GetDiamList()
        {
            List<double> _diams = new List<double>();
            if (m_delRebarREX.Count > 0)
            {
                foreach (Rebar rebar in m_delRebarREX)
                {
                    RebarBarType rebarBarType = m_activeDocument.GetElement(rebar.GetTypeId()) as RebarBarType;
                    double d = m_REXRebarMng.GetDiameter(rebarBarType);
                    if (!_diams.Contains(d))
                        _diams.Add(d);
                }

                foreach (Rebar rebar in m_delRebarUSER)
                {
                    RebarBarType rebarBarType = m_activeDocument.GetElement(rebar.GetTypeId()) as RebarBarType;
                    double d = m_REXRebarMng.GetDiameter(rebarBarType);
                    if (!_diams.Contains(d))
                        _diams.Add(d);
                }
                _diams.Sort();
            }

            return _diams;
        }

        /// <summary>
        /// Returns Revit bar type ids with one description per id at the same index. Order: bottom
        /// bars 0 and 1, top bars 2 and 3, the first dowel, arbitrary bars (unless the source is
        /// RST), then user rebars that do not run along the section's Z axis. A null Description
        /// gets a new local list that the caller never sees, while a passed list is cleared and
        /// refilled.
        /// </summary>
        private List<int> GetBarRebarBarFamiliesList(List<String> Description)
        {
            List<int> barsFamilies = new List<int>();
            Data rxdata = ((Extension)ThisExtension).Data;

            // Create Default description строка
            if (Description == null)
                Description = new List<String>();
            else
                Description.Clear();

            //Нижняя продольная арматура          
            if (rxdata.ParamRnf.Bars.Count > 0) //Foundation bar
            {
                RnfBar tmp_Bar = rxdata.ParamRnf.Bars[0].GetBar();
                RebarBarType rebarBarType = null;

                // Если используем Content generator
                if (rxdata.UsingContentGenerator)
                {
                    String nameRebar = GetNameRebarCG(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                    String familyRebarName = GetRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                    rebarBarType = GetRevitRebar(familyRebarName);
                    if (rebarBarType == null)
                    {
                        // Пробуем старые GUID (могло устаревшее семейство использоваться в проекте)                  
                        familyRebarName = GetOldRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                        rebarBarType = GetRevitRebar(familyRebarName);
                    }
                }
                else
                    // Если НЕ используем Content generator
                    rebarBarType = GetRevitRebar(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                int rebar1Id = rebarBarType.Id.IntegerValue;
                barsFamilies.Add(rebar1Id);
                Description.Add(Texts.RebarDescBottonBar1);

                tmp_Bar = rxdata.ParamRnf.Bars[1].GetBar();

                // Сбрасываем данные
                rebarBarType = null;

                // Если используем Content generator
                if (rxdata.UsingContentGenerator)
                {
                    String nameRebar = GetNameRebarCG(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                    String familyRebarName = GetRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                    rebarBarType = GetRevitRebar(familyRebarName);
                    if (rebarBarType == null)
                    {
                        // Пробуем старые GUID (могло устаревшее семейство использоваться в проекте)                  
                        familyRebarName = GetOldRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                        rebarBarType = GetRevitRebar(familyRebarName);
                    }
                }
                else
                    // Если НЕ используем Content generator
                    rebarBarType = GetRevitRebar(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                int rebar2Id = rebarBarType.Id.IntegerValue;
                barsFamilies.Add(rebar2Id);
                Description.Add(Texts.RebarDescBottonBar2);
            }

            //Верхняя продольная арматура          
            if (rxdata.ParamRnf.Bars.Count > 2) //Foundation bar
            {
                RnfBar tmp_Bar = rxdata.ParamRnf.Bars[2].GetBar();
                RebarBarType rebarBarType = null;

                // Если используем Content generator
                if (rxdata.UsingContentGenerator)
                {
                    String nameRebar = GetNameRebarCG(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                    String familyRebarName = GetRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                    rebarBarType = GetRevitRebar(familyRebarName);
                    if (rebarBarType == null)
                    {
                        // Пробуем старые GUID (могло устаревшее семейство использоваться в проекте)                  
                        familyRebarName = GetOldRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                        rebarBarType = GetRevitRebar(familyRebarName);
                    }
                }
                else
                    // Если НЕ используем Content generator
                    rebarBarType = GetRevitRebar(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                int rebar1Id = rebarBarType.Id.IntegerValue;
                barsFamilies.Add(rebar1Id);
                Description.Add(Texts.RebarDescTopBar1);

                tmp_Bar = rxdata.ParamRnf.Bars[3].GetBar();

                rebarBarType = null;

                // Если используем Content generator
                if (rxdata.UsingContentGenerator)
                {
                    String nameRebar = GetNameRebarCG(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                    String familyRebarName = GetRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                    rebarBarType = GetRevitRebar(familyRebarName);
                    if (rebarBarType == null)
                    {
                        // Пробуем старые GUID (могло устаревшее семейство использоваться в проекте)                  
                        familyRebarName = GetOldRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                        rebarBarType = GetRevitRebar(familyRebarName);
                    }
                }
                else
                    // Если НЕ используем Content generator
                    rebarBarType = GetRevitRebar(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                int rebar2Id = rebarBarType.Id.IntegerValue;
                barsFamilies.Add(rebar2Id);
                Description.Add(Texts.RebarDescTopBar2);
            }
            //Штыри           
            if (rxdata.ParamRnf.Dowels.Count > 0) //Foundation Dowel
            {
                RnfBar tmp_Bar = rxdata.ParamRnf.Dowels[0].GetBar();
                RebarBarType rebarBarType = null;

                // Если используем Content generator
                if (rxdata.UsingContentGenerator)
                {
                    String nameRebar = GetNameRebarCG(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                    String familyRebarName = GetRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                    rebarBarType = GetRevitRebar(familyRebarName);
                    if (rebarBarType == null)
                    {
                        // Пробуем старые GUID (могло устаревшее семейство использоваться в проекте)                  
                        familyRebarName = GetOldRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                        rebarBarType = GetRevitRebar(familyRebarName);
                    }
                }
                else
                    // Если НЕ используем Content generator
                    rebarBarType = GetRevitRebar(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                int rebarId = rebarBarType.Id.IntegerValue;
                barsFamilies.Add(rebarId);
                Description.Add(Texts.RebarDescDowel);
            }
            //Произвольные стержни
            if (rxdata.SourceProgram != eSourceProgram.RST && rxdata.ArbitRnf.Bars.Count > 0) //Arbitrary bar
            {
                for (int i = 0; i < rxdata.ArbitRnf.Bars.Count; i++)
                {
                    RnfBar tmp_Bar = rxdata.ArbitRnf.Bars[i].GetBar();

                    RebarBarType rebarBarType = null; 

                    // Если используем Content generator
                    if (rxdata.UsingContentGenerator)
                    {
                        String nameRebar = GetNameRebarCG(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                        String familyRebarName = GetRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                        rebarBarType = GetRevitRebar(familyRebarName);
                        if (rebarBarType == null)
                        {
                            // Пробуем старые GUID (могло устаревшее семейство использоваться в проекте)                  
                            familyRebarName = GetOldRebarTypeFamNameCG(nameRebar, tmp_Bar.strSteel);
                            rebarBarType = GetRevitRebar(familyRebarName);
                        }
                    }
                    else
                        // Если НЕ используем Content generator
                        rebarBarType = GetRevitRebar(tmp_Bar.dblDiam, tmp_Bar.strSteel);

                    if (rebarBarType != null)
                    {
                        int rebarId = rebarBarType.Id.IntegerValue;
                        barsFamilies.Add(rebarId);
                        Description.Add(Texts.RebarDescArbitBar);
                    }
                }
            }
            //Пользовательские стержни
            if (m_delRebarUSER.Count > 0)
            {
                REXElement rexSect = m_REXSectMng.REXElement();
                // The manager's converter is reused when it exists; otherwise one is created on
                // the active document.
                RVTFamilyConverter rvtFamilyConverter = m_REXRebarMng.GetRvtFamilyConverter();
                if (rvtFamilyConverter == null)
                {
                    rvtFamilyConverter = new RVTFamilyConverter(m_commandData.Application.ActiveUIDocument.Document, true);
                }
                // Absolute components of the section's Z axis, so a bar running along either sense
                // of Z compares equal.
                double[] zVec = new double[3] { Math.Abs(rexSect.rvtTransform.BasisZ[0]), Math.Abs(rexSect.rvtTransform.BasisZ[1]), Math.Abs(rexSect.rvtTransform.BasisZ[2]) };
                foreach (Rebar _rebarItem in m_delRebarUSER)
                {
                    REXxyz start = new REXxyz();
                    REXxyz end = new REXxyz();
                    double length = 0;
                    int distance = 0;
                    rvtFamilyConverter.GetRebarContour(_rebarItem, ref start, ref length, ref distance, ref end);
                    // The start vector (in absolute values) and zVec are both normalized and then
                    // compared. Start (0,0,−2) becomes (0,0,1), matches zVec (0,0,1) and is
                    // skipped. Start (1,0,0) differs by √2 > 0.01, so its bar type is listed.
                    if (REXGeometry.GetLength(REXGeometry.Subtract(REXGeometry.GetUnitVector(new double[] { Math.Abs(start.x), Math.Abs(start.y), Math.Abs(start.z) }), REXGeometry.GetUnitVector(zVec))) > 0.01)
                    {
                        int id = _rebarItem.GetTypeId().IntegerValue;
                        barsFamilies.Add(id);
                        Description.Add(Texts.RebarDescArbitBar);
                    }
                }
            }
            return barsFamilies;
        }
        #endregion
    }
}
