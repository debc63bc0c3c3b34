/*
 * Part of a partial class that prepares and checks spread-footing reinforcement in the active
 * Revit document. The constructor captures the document, its rebar elements and the current
 * selection, and links a footing section manager to a rebar manager. OnCreate walks the managed
 * footing elements, loads stored data where this extension's id is found, initializes the rebar
 * manager, confirms regional settings, runs the reinforcement check and, under Robot or RCad, maps
 * settings into the shared context. OnDataLoaded validates loaded data, resets form defaults,
 * recomputes covers and reconciles arbitrary with parametric reinforcement, and OnVerifySelection
 * rejects a column placed off its pedestal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;

using REX.Common.Revit.Storage;


using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Concrete;



using REX.API.Reinforcement;
using REX.Common.Robot;
using Rebar = Autodesk.Revit.DB.Structure.Rebar;









namespace REX.DReinfFootingSpread
{
    partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        protected REXElementMngr m_REXSectMng;
        protected REXRebarMngr m_REXRebarMng;
        protected bool m_flagProgressRevit;
        protected int m_numberReinf;
        protected Document m_activeDocument;
        bool m_bAddJoin = true;
        protected ExternalCommandData m_commandData;
        protected ReinforcementSettings m_Settings;
        protected String m_AsdObjectId;
        protected bool m_Draw2Asd;
        protected bool m_Rst2Rsa;
        protected bool m_Rsa2Rst;
        protected bool m_TransferGeometry;
        protected bool m_TransferReinforcement;
        protected bool m_FreezeRobotReinforcement;
        /// <summary>
        /// Set by CheckData in OnDataLoaded and exposed read-only through IsGeometryChanged.
        /// </summary>
        protected bool m_UpdatedGeometry;
        /// <summary>
        /// Starts null; while it stays null, OnVerifySelection treats a column position mismatch as
        /// an error.
        /// </summary>
        protected RobotOM.IRConcrFooting m_RobotFoot;
        protected Dictionary<int, REXBoundBoxRevitElement> m_BoxModel;

        IList<Element> m_elements;
        List<string> m_AddJoinAcisFilesAbstractGeom = new List<string>();
        List<string> m_AddJoinAcisFilesRealGeom = new List<string>();
        bool m_bImperialDiam = false;
        /// <summary>
        /// Set to true by OnDataLoaded for any loaded data whose source program is not RST.
        /// </summary>
        bool m_bRsaRxdLoaded = false;
        bool m_bDontUseSelection = false;
        List<int> m_ElementIDs = null;

        /// <summary>
        /// Rebar lists sorted into REX, other and user groups; OnCreate empties them at its start,
        /// and GetMappingSettings reads their counts.
        /// </summary>
        List<Rebar> m_delRebarREX = null;
        List<Rebar> m_delRebarOTHER = null;
        List<Rebar> m_delRebarUSER = null;
        IEnumerator m_iter;
        ICollection<ElementId> m_SelectElemIds = null;
        List<RebarParams> m_rebarParams = null;
        Extension m_Ext;

        /// Constructor
        public ReinfFactoryRevit(REX.Common.REXExtension Extension) :
        base(Extension)
        {
            m_commandData = Extension.Revit.CommandData();

            // get elements regardless they are in a workset 28-11-2019
            m_elements = REXGeometryRvt.FilterElements(m_commandData.Application.ActiveUIDocument.Document, new Type[] { typeof(Rebar) });
            // The enumerator and the selected ids below are taken once, so they reflect the
            // document as it was when this object was built.
            m_iter = m_elements.GetEnumerator();

            m_SelectElemIds = m_commandData.Application.ActiveUIDocument.Selection.GetElementIds();

            m_activeDocument = m_commandData.Application.ActiveUIDocument.Document;

            m_delRebarREX = new List<Rebar>();
            m_delRebarOTHER = new List<Rebar>();
            m_delRebarUSER = new List<Rebar>();

            m_REXRebarMng = new REXRebarMngr(Extension);
            m_REXSectMng = new REXElementMngr(Extension, REXObjectType.FOOTING);
            // The rebar manager gets the footing section manager so both work on the same
            // elements.
            m_REXRebarMng.REXElementMngr = m_REXSectMng;

            // The cast throws if the extension passed in is not this module's Extension type.
            m_Ext = (REX.DReinfFootingSpread.Extension)Extension;

            m_flagProgressRevit = true;

            m_AddJoinAcisFilesAbstractGeom = new List<string>();
            m_AddJoinAcisFilesRealGeom = new List<string>();

            m_AsdObjectId = "";
            m_Draw2Asd = false;
            m_Rst2Rsa = false;
            m_Rsa2Rst = false;
            m_TransferGeometry = false;
            m_TransferReinforcement = false;
            m_FreezeRobotReinforcement = false;

            m_RobotFoot = null;
        }

        public virtual TypeFooting OnTypeFooting
        {
            get
            {
                // Checks run in order, so a custom or shape section on either side wins: left
                // RECTANGLE with right TRAPEZOID gives TRAPEZOID, while left RECTANGLE with right
                // CIRCLE matches nothing and gives NULL.
                ParamSection paramFirstSection = m_REXSectMng.SectionParam(REXSectionTypeCut.ABSOLUTE_LEFT);
                ParamSection paramSecondSection = m_REXSectMng.SectionParam(REXSectionTypeCut.ABSOLUTE_RIGHT);
                if (paramFirstSection.type == REXSectionType.CUSTOM || paramFirstSection.type == REXSectionType.SHAPE
                || paramSecondSection.type == REXSectionType.CUSTOM || paramSecondSection.type == REXSectionType.SHAPE)
                    return TypeFooting.T_SECTION;
                else if (paramFirstSection.type == REXSectionType.RECTANGLE
                && paramSecondSection.type == REXSectionType.RECTANGLE)
                    return TypeFooting.RECTANGLE;
                else if (paramFirstSection.type == REXSectionType.TRAPEZOID ||
                       paramSecondSection.type == REXSectionType.TRAPEZOID)
                    return TypeFooting.TRAPEZOID;
                else
                    return TypeFooting.NULL;
            }
        }

        public virtual TypeColumn OnTypeColumn
        {
            get
            {
                // Only the top section of support 0 decides the column type; any section type
                // besides NULL, CIRCLE and RECTANGLE maps to OTHER.
                ParamSection paramFirstSection = m_REXSectMng.REXSupport().Get_SectionParam(0, REXSectionTypeCut.TOP);
                switch (paramFirstSection.type)
                {
                    case REXSectionType.NULL:
                        return TypeColumn.NULL;
                    case REXSectionType.CIRCLE:
                        return TypeColumn.CIRCLE;
                    case REXSectionType.RECTANGLE:
                        return TypeColumn.RECTANGLE;
                    default:
                        return TypeColumn.OTHER;
                }
            }
        }

        private void OnVerifySelection()
        {
            Extension extension = (Extension)base.ThisExtension;
            // Error dialogs are turned off, so failures here are only recorded through
            // Errors.AddError.
            extension.ExtensionContext.Control.ShowErrorsDialog = false;

            if (OnInitialize())
            {
                DataGeometry geometry = InitializeGeometry();
                double Hadd = geometry.Hadd;
                // Rad is doubled, and when nonzero the doubled value is used for both column sides
                // in place of B_Column and L_Column.
                double Rad = geometry.Rad; Rad *= 2;
                double Ang = geometry.Ang;

                double B_Column = 0; double L_Column = 0;

                if (Rad != 0) { B_Column = Rad; L_Column = Rad; }

                if (B_Column == 0) { B_Column = geometry.B_Column; }
                if (L_Column == 0) { L_Column = geometry.L_Column; }

                // ShortSide subtracts the offsets Xt and Xc and the column width from the bottom
                // length; the NoCover variants below leave out Xc and Yc.
                double ShortSide = geometry.L_Bottom - geometry.Xt - L_Column - geometry.Xc;
                double LongSide = geometry.B_Bottom - geometry.Yt - B_Column - geometry.Yc;

                double ShortSideNoCover = geometry.L_Bottom - geometry.Xt - L_Column;
                double LongSideNoCover = geometry.B_Bottom - geometry.Yt - B_Column;

                // The position check runs only when Hadd is nonzero beyond a 0.001 tolerance and a
                // column type is present.
                if (Math.Abs(Hadd) > 0.001 &&
                (geometry.typeColumn != TypeColumn.NULL))
                {
                    double Xpom = ShortSide + geometry.L_Top / 2;
                    double Ypom = LongSide + geometry.B_Top / 2;

                    double Xcom = ShortSideNoCover + L_Column / 2;
                    double Ycom = LongSideNoCover + B_Column / 2;

                    // Xpom minus Xcom reduces to L_Top/2 − L_Column/2 − Xc; e.g. L_Top 0.6,
                    // L_Column 0.4, Xc 0.1 gives 0, so no error. Both the X and the Y difference
                    // must exceed 0.001 to trigger.
                    if ((Math.Abs(Xpom - Xcom) > 0.001 && Math.Abs(Ypom - Ycom) > 0.001))
                    {
                        // With a Robot footing set, a mismatch is accepted without a message.
                        if (m_RobotFoot == null)
                        {
                            MessageBox.Show(m_Ext.GetWindowForParent(), Resources.Strings.Texts.ErrorElement + Console.Out.NewLine + Resources.Strings.Texts.ErrorElementSpan
                                , Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            extension.System.SystemBase.Errors.AddError("WrongColumnPosition", "Wrong column position on the foot", null);
                            return;
                        }


                    }
                }
            }
            else
            {
                // A failed initialization records an error with empty code and text, and nothing
                // else runs.
                extension.System.SystemBase.Errors.AddError("", "", null);
                return;
            }

        }

        public virtual void OnCreate()
        {
            bool _saveSettings = true;
            string _regionalSettingsName = "";
            Extension thisExtension = (Extension)base.ThisExtension;

            // Emptied first so counts used later in this run do not carry rebars from an earlier
            // call.
            m_delRebarUSER.Clear();
            m_delRebarREX.Clear();
            m_delRebarOTHER.Clear();

            // A missing source program defaults to RST before any data is loaded.
            if (thisExtension.Data.SourceProgram == eSourceProgram.NULL)
                thisExtension.Data.SourceProgram = eSourceProgram.RST;

            if (OnInitialize())
            {
                // One parameter state per managed element, at the same index j, later passed to
                // the reinforcement check.
                Common.REXParameter.ParameterState[] _state = new Common.REXParameter.ParameterState[m_REXSectMng.Count];


                int _count = m_REXSectMng.Count;
                for (int j = 0; j < _count; j++)
                {
                    Element _elem = m_REXSectMng.FamilyObj(j);

                    _state[j] = thisExtension.Revit.Parameters.State(_elem);
                    List<Element> _hostRelEntities = new List<Element>();
                    List<string> _extIds = base.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(_elem, ref _hostRelEntities);
                    // Loading and rebar-manager setup below run only for elements whose stored
                    // extension ids include this extension's name, so they may repeat once per
                    // such element.
                    if (_extIds.Contains(base.ThisApplication.Context2.Extension.Name)) //try to read newer version
                    {
                        if (!LoadFromHost(_elem, thisExtension))
                        {
                            if (thisExtension.Data.Status == REXData.OperationStatus.loadError ||
                                thisExtension.Data.Status == REXData.OperationStatus.loadErrorNotExist)
                            {
                                // Once GenerateErrorSerializable returns false, _saveSettings
                                // stays false for all later elements, and the regional-settings
                                // prompt is skipped.
                                if (_saveSettings)
                                    _saveSettings = thisExtension.GenerateErrorSerializable();
                                if (_saveSettings == false)
                                    goto INIT;
                            }
                            else if (thisExtension.Data.Status == REXData.OperationStatus.errorCompareGeometry)
                            {
                                // Every failure branch, and the success path, ends up at the INIT
                                // label.
                                thisExtension.GenerateError(Resources.Strings.Texts.ErrorCheckGeom, REXErrorLevel.Error);
                                goto INIT;
                            }
                            else if (thisExtension.Data.Status == REXData.OperationStatus.errorReinforcment)
                            {
                                thisExtension.GenerateError(Resources.Strings.Texts.ErrorCheckReinf, REXErrorLevel.Error);
                                goto INIT;
                            }

                        }

                    INIT: if (!thisExtension.Data.UsingContentGenerator) //ako nema content generator
                            m_REXRebarMng.Initialize();
                        else if ((thisExtension.Data.UsingContentGenerator) & (thisExtension.Data.BarDbName.Length > 0))
                        {
                            m_REXRebarMng.SetDatabases(thisExtension.Data.BarDbName);
                            m_REXRebarMng.InitializeCG();
                        }

                        // For RSA or ASD data, an existing arbitrary reinforcement switches the
                        // extension to arbitrary mode.
                        if (thisExtension.Data.SourceProgram == eSourceProgram.RSA || thisExtension.Data.SourceProgram == eSourceProgram.ASD)
                        {
                            if (thisExtension.Data.ArbitRnf.Exist)
                                thisExtension.IsArbitrary = true;
                        }

                    }

                }

                if (thisExtension.Data.LoadedRegionalSettings != null)
                {
                    _regionalSettingsName = thisExtension.Data.LoadedRegionalSettings.Selected.Name;
                    // The prompt appears only outside Robot and RCad and only when the stored
                    // regional settings name differs from the current one; answering No marks
                    // creation failed and skips the reinforcement check and settings mapping.
                    if (_saveSettings && thisExtension.ExtensionContext.Control.RunContext != "Robot" &&
                      thisExtension.ExtensionContext.Control.RunContext != "RCad" &&
                      _regionalSettingsName != thisExtension.System.RegionalSettings.RegionalSettingsBase.Selected.Name)
                    {
                        if (MessageBox.Show(base.ThisApplication.GetExtension().GetWindowForParent(), Resources.Strings.Texts.MSG_RegionalSettingsChanged2, Resources.Strings.Texts.REX_ModuleDescription,
                           MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            thisExtension.SetCreateFail();
                            return;
                        }
                    }

                }
                else
                {
                    _regionalSettingsName = thisExtension.System.RegionalSettings.RegionalSettingsBase.Selected.Name;
                }
                // Under Robot a dedicated check receives the same per-element states.
                if (thisExtension.ExtensionContext.Control.RunContext == "Robot")
                {
                    OnCheckReinfRobot(_state);
                }
                else
                {
                    OnCheckReinf(_state);
                }



            }

            // Runs even when OnInitialize fails, as long as the run context is Robot or RCad.
            if (thisExtension.ExtensionContext.Control.RunContext == "Robot" || thisExtension.ExtensionContext.Control.RunContext == "RCad")
            {
                //Settings Specific for each program
                REXContext rexdTemp = base.ThisExtension.ThisApplication.Context2;

                m_Settings = new RobotReinfSettings();
                // Read comes first so settings that GetMappingSettings does not touch keep their
                // context values when written back.
                m_Settings.Read(ref rexdTemp);
                GetMappingSettings(ref m_Settings);
                m_Settings.Write(ref rexdTemp);
            }

        }

        /// <summary>
        /// Fills the diameter list and database, code and culture fields, and fetches rebar family
        /// ids only when arbitrary reinforcement exists, user rebars were found, or parametric
        /// reinforcement has bars.
        /// </summary>
        protected void GetMappingSettings(ref ReinforcementSettings settings)
        {
            Extension _Ext = (Extension)base.ThisExtension;
            bool _saveDataOnly = _Ext.Data.SaveDataOnly;
            settings.REXdiams = GetDiamList();
            if (_Ext.Data.ArbitRnf.Exist || m_delRebarUSER.Count > 0 || (_Ext.Data.ParamRnf.Exist && _Ext.Data.ParamRnf.Bars.Count > 0))
            {
                settings.RstBarRebarBarFamilyId = GetBarRebarBarFamiliesList(settings.BarFuncDesc);
                settings.RstStirRebarBarFamilyId = GetStirRebarBarFamiliesList(settings.StirFuncDesc);
            }
            settings.BarDbName = _Ext.Data.BarDbName;
            settings.ShapeDbName = _Ext.Data.ShapeDbName;
            settings.ReinfCode = _Ext.Data.RsaRcCode;
            settings.CultureInfoName = _Ext.System.RegionalSettings.RegionalSettingsBase.Selected.Name;

            // Both operands of the single | are evaluated; any one of REX rebars found,
            // save-data-only, no generation or user rebars marks a reinforcement object.
            if (m_delRebarREX.Count > 0 | _saveDataOnly || (_Ext.Data.NoReinfGeneration) || m_delRebarUSER.Count > 0)
            {
                settings.IsReinfObject = true;
            }
            else
            {
                settings.IsReinfObject = false;
            }
        }

        /// <summary>
        /// Returns false and raises a fatal error when Result is false or CheckData rejects the
        /// data; otherwise prepares forms and reinforcement state and returns true.
        /// </summary>
        public virtual bool OnDataLoaded(bool Result)
        {
            Extension extension = (Extension)base.ThisExtension;


            if (Result)
            {
                if (CheckData(extension.Data, false, out m_UpdatedGeometry))
                {

                    bool dontShowOverwriteData = false;
                    // An optional product object can suppress the geometry-changed notice; when
                    // absent, the notice is shown.
                    object obj;
                    (extension.ThisApplication.Context2.Product.Objects).TryGetValue("REX_NoMessageForOverwrite", out obj);
                    if (obj != null)
                        dontShowOverwriteData = (bool)obj;
                    if (m_UpdatedGeometry && (!dontShowOverwriteData))
                        MessageBox.Show(base.ThisExtension.GetWindowForParent(), Resources.Strings.Texts.MSG_DiffrentDataGeometry, Resources.Strings.Texts.REX_ModuleDescription,
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);


                    if (extension.Data.UsingContentGenerator)
                    {
                        m_REXRebarMng.SetDatabases(extension.Data.BarDbName);
                        m_REXRebarMng.InitializeCG(false);
                    }
                    // All five forms are reset to defaults before covers are recomputed and, with
                    // the content generator, before OnSetDialogs passes Data to OnSetData.
                    extension.Data.FormsGeom.SetDefault();
                    extension.Data.FormsRnfB.SetDefault();
                    extension.Data.FormsRnfD.SetDefault();
                    extension.Data.FormsRnfS.SetDefault();
                    extension.Data.FormsRnfT.SetDefault();

                    if (extension.Data.UsingContentGenerator)
                    {
                        OnSetDialogs();
                    }

                    // New bottom and top covers come from the cover collection and the cover each
                    // form holds after the reset.
                    extension.Data.FormsRnfB.NewCover = extension.Data.GetCover(extension.Data.InfoData.CollectionReinfCover, extension.Data.FormsRnfB.Cover);
                    extension.Data.FormsRnfT.NewCover = extension.Data.GetCover(extension.Data.InfoData.CollectionReinfCover, extension.Data.FormsRnfT.Cover);

                    if (extension.Data.SourceProgram != eSourceProgram.RST)
                    {
                        if (extension.Data.ArbitRnf.Exist)
                        {
                            // Arbitrary reinforcement with no bars and no stirrups is marked as
                            // not existing, so the parametric check below leaves generation on.
                            if (extension.Data.ArbitRnf.Bars.Count > 0 || extension.Data.ArbitRnf.Stirrups.Count > 0)
                            {
                                extension.Data.Arbitrary.ArbitraryBars.Clear();
                                extension.Data.FillArbitraryInfoFromArbitRnf(Resources.Strings.Texts.StandardBar, Resources.Strings.Texts.StirrupTie);
                                extension.IsArbitrary = true;
                                extension.ShowArbitraryLayout(extension.IsArbitrary);
                            }
                            else
                            {
                                extension.Data.ArbitRnf.Exist = false;
                            }
                        }
                        // When arbitrary reinforcement remains and parametric data has neither
                        // bars nor stirrups, parametric reinforcement is turned off and generation
                        // disabled.
                        if (extension.Data.ArbitRnf.Exist && ((extension.Data.ParamRnf.Bars.Count == 0) && (extension.Data.ParamRnf.Stirrups.Count == 0)))
                        {
                            extension.Data.ParamRnf.Exist = false;
                            extension.Data.NoReinfGeneration = true;
                        }

                        m_bRsaRxdLoaded = true;
                    }

                    return true;
                }
            }
            extension.GenerateError(Resources.Strings.Texts.ErrorLoadFilesData, REXErrorLevel.Fatal);
            return false;
        }

        /// <summary>
        /// True when the last CheckData call in OnDataLoaded reported updated geometry.
        /// </summary>
        public bool IsGeometryChanged { get { return m_UpdatedGeometry; } }

        public virtual void OnSetDialogs()
        {
            Extension thisExtension = (Extension)base.ThisExtension;
            OnSetData(thisExtension.Data);
        }
    }
}
