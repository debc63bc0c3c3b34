/*
 * Connects the REX framework's lifecycle callbacks to a product-specific reinforcement factory for
 * a spread footing. OnCreate picks the factory once. OnCreateDialogs builds the pages' controls.
 * OnCreateLayout adds pages L1 to L6, choosing which ones from the footing and column type the
 * factory reports. Set, load, save, run and close calls are passed on to the controls and the
 * factory in a fixed order. In the Revit dynamic update pass, OnUpdate regenerates reinforcement
 * for modified elements that carry this module's stored data, grouping elements with equal
 * reinforcement so each group runs once. Error helpers record errors and show message boxes only
 * when NoUI is off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Autodesk.REX.Framework;

using REX.API;
using REX.API.Reinforcement;
using REX.API.Reinforcement.FootingSpread;
using REX.Common;
using REX.Common.Revit.Geometry;
using REX.DReinfFootingSpread.Resources.Dialogs;
using REX.DReinfFootingSpread.Resources.Strings;
using REX.Common.Revit;
using REX.Common.Revit.Storage;
using Autodesk.Revit.DB;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Class that implements a REX extension.
    /// </summary>
    internal sealed class Extension : REXExtension
    {
        #region Private fields

        /// <summary>
        /// Current module data, returned by Data and GetData; CreateNewData replaces the whole
        /// object.
        /// </summary>
        private Data DataRef;
        private Results ResultsRef;
        /// <summary>
        /// Backing field for IsArbitrary; it decides whether the arbitrary control and page L6 are
        /// built.
        /// </summary>
        private Boolean isArbitrary;
        /// <summary>
        /// Assigned only by GetForm, yet OnCreateLayout and OnDialogs use it without a null check,
        /// so GetForm must run before them.
        /// </summary>
        private MainForm FormRef;
        /// <summary>
        /// Created on first call to MainControl, which GetControl also uses.
        /// </summary>
        private MainControl ControlRef;
        private UserControlGeom ControlGeom;
        private UserControlStirrup ControlStirrup;
        private UserControlDowel ControlDowel;
        private UserControlReinfBot ControlReinfBot;
        private UserControlReinfTop ControlReinfTop;
        private UserControlArbitrary ControlArbitrary;
        /// <summary>
        /// Chosen once in OnCreate from product type and API context; OnUpdate replaces it with a
        /// ReinfFactoryRevitAPI.
        /// </summary>
        private ReinfFactory RnfFactory;

        /// <summary>
        /// The five API part objects are built in the constructor and only read through the API_
        /// properties below.
        /// </summary>
        private REX.API.Reinforcement.FootingSpread.Geometry API_GeometryRef;
        private REX.API.Reinforcement.FootingSpread.BottomBars API_BottomRef;
        private REX.API.Reinforcement.FootingSpread.Dowels API_DowelsRef;
        private REX.API.Reinforcement.FootingSpread.TopBars API_TopRef;
        private REX.API.Reinforcement.FootingSpread.StirrupsInThePier API_StirrupRef;
        /// <summary>
        /// Replaceable through API_ListObject; OnClose clears it only when it is not null.
        /// </summary>
        private List<Object> API_ListObjectRef;
        /// <summary>
        /// Created on first call to GetAPI and reused afterwards.
        /// </summary>
        private ExtensionAPI ExtensionAPIRef;

        /// <summary>
        /// Set to true by the first OnDialogs call.
        /// </summary>
        private Boolean bLayoutInitialized;
        /// <summary>
        /// When true, OnCreateLayout hides pages L2 to L6 and OnDialogs sets the form caption to
        /// the footing name.
        /// </summary>
        private Boolean bRcadFormworks;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="App">An object that stores all the information on the context of the REX framework.</param>
        public Extension(REXApplication App) :
        base(App)
        {
            // Data and Results both receive this extension as their owner.
            this.DataRef = new Data(this);
            this.ResultsRef = new Results(this);
            // Defaults to true, so the arbitrary control and page are built unless something
            // clears the flag before OnCreateDialogs.
            this.IsArbitrary = true;

            API_GeometryRef = new REX.API.Reinforcement.FootingSpread.Geometry();
            API_BottomRef = new REX.API.Reinforcement.FootingSpread.BottomBars();
            API_DowelsRef = new REX.API.Reinforcement.FootingSpread.Dowels();
            API_StirrupRef = new REX.API.Reinforcement.FootingSpread.StirrupsInThePier();
            API_TopRef = new REX.API.Reinforcement.FootingSpread.TopBars();

            API_ListObjectRef = new List<Object>();
        }

        #endregion

        #region REXExtension

        /// <summary>
        /// Extension initialization.
        /// </summary>
        /// <returns>If all initializations are successful, the return value should be true. If return value is false, the module is unloaded.</returns>
        public override Boolean OnInitialize()
        {
            // Regional settings support is switched on only when the host product is Revit.
            if (this.ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
                this.ExtensionContext.Control.RegionalSettingsSupport = true;
            
            return base.OnInitialize();
        }

        /// <summary>
        /// Extension creation.
        /// </summary>
        public override void OnCreate()
        {
            // In the Diagram run context nothing below runs, so no factory is created and
            // RnfFactory stays as it was.
            bool check = false;
            if (this.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.Diagram)
                check = true;
            if (!check)
            {
                // The factory and base.OnCreate are set up only on the first call; later calls
                // reuse the same factory and only repeat its OnCreate.
                if (RnfFactory == null)
                {
                    base.OnCreate();
                    if (this.ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
                    {
                        if (this.ExtensionContext.Control.APIContext)
                            RnfFactory = new ReinfFactoryRevitAPI(this);
                        else
                            RnfFactory = new ReinfFactoryRevit(this);
                    }
                    else if (this.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
                    {
                        if (this.ExtensionContext.Control.APIContext)
                            RnfFactory = new ReinfFactoryRobotAPI(this);
                        else
                            RnfFactory = new ReinfFactoryRobot(this);
                        // Robot always forces the arbitrary page on, whatever the flag was before.
                        IsArbitrary = true;
                    }
                    else
                    {
                        // A product other than Revit or Robot gets the API factory in the API
                        // context and the standard factory otherwise.
                        if (this.ExtensionContext.Control.APIContext)
                            RnfFactory = new ReinfFactoryOtherAPI(this);
                        else
                            RnfFactory = new ReinfFactoryOther(this);
                    }
                }
                // Every product gets a factory above; OnCreate runs in all but the Dispose context.
                if (this.ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.Dispose)
                    RnfFactory.OnCreate();
            }
        }

        /// <summary>
        /// Creating module dialogs.
        /// </summary>
        public override void OnCreateDialogs()
        {
            // The controls are built here, after OnCreate, and must exist before OnCreateLayout
            // and OnDialogs use them.
            base.OnCreateDialogs();

            // The four reinforcement controls are always built; the arbitrary control is built
            // only if IsArbitrary is true at this point, otherwise ShowArbitraryLayout builds it
            // on demand.
            ControlGeom = new UserControlGeom(this);

            ControlReinfBot = new UserControlReinfBot(this);
            ControlReinfTop = new UserControlReinfTop(this);
            ControlDowel = new UserControlDowel(this);
            ControlStirrup = new UserControlStirrup(this);
            if (IsArbitrary)
                ControlArbitrary = new UserControlArbitrary(this);
        }

        /// <summary>
        /// Creating module layouts.
        /// </summary>
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            // FormRef and the five controls are used without null checks, so GetForm and
            // OnCreateDialogs must already have run.
            FormRef.SetLayout();
            ControlGeom.SetLayout();
            ControlDowel.SetLayout();
            ControlStirrup.SetLayout();
            ControlReinfBot.SetLayout();
            ControlReinfTop.SetLayout();

            // Hides the print and calculation menu and toolbar entries, so the module offers
            // neither command.
            base.UI.HideCommand("ToolStripSeparatorBPrint");
            base.UI.HideCommand("ToolStripMenuItemPrint");
            base.UI.HideCommand("toolStripSeparator7");
            base.UI.HideCommand("MenuItemPrint");
            base.UI.HideCommand("MenuItemCalculations");

            // The first assignment replaces any earlier option value; the next two lines OR
            // further flag constants into it.
            base.Layout.ConstOptions = 2049;
            base.Layout.ConstOptions = base.Layout.ConstOptions | 49216;
            base.Layout.ConstOptions = base.Layout.ConstOptions | 65536;

            // Each page is added only if OnShowLayout accepts it; the trailing number runs 0 to 5
            // in page order. OnShowLayout reads RnfFactory, so OnCreate must have created one.
            if (OnShowLayout("L1"))
                base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Dialog, "L1", "", Texts.ListType1, 2, ControlGeom, null, 0));
            if (OnShowLayout("L2"))
                base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Dialog, "L2", "", Texts.ListType2, 2, ControlReinfBot, null, 1));
            if (OnShowLayout("L3"))
                base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Dialog, "L3", "", Texts.ListType3, 2, ControlReinfTop, null, 2));
            if (OnShowLayout("L4"))
                base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Dialog, "L4", "", Texts.ListType4, 2, ControlDowel, null, 3));
            if (OnShowLayout("L5"))
                base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Dialog, "L5", "", Texts.ListType5, 2, ControlStirrup, null, 4));
            if (IsArbitrary && OnShowLayout("L6"))
                base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Dialog, "L6", "", Texts.ListType6, 2, ControlArbitrary, null, 5));

            // Loops over names L2 to L6 and hides each page that was added, leaving only L1
            // visible; pages that were never added return null and are skipped.
            if (bRcadFormworks)
            {
                REXLayoutItem obj = null;
                for (Int32 i = 2; i < 7; i++)
                {
                    obj = base.Layout.GetItem("L" + i);
                    if (obj != null)
                        obj.Visible = false;
                }
            }

            // A trapezoid footing hides L3 even when a column type is set; when the column is
            // NONE, OnShowLayout has already left L3 out and GetItem returns null.
            if (this.ReinfFactory.OnTypeFooting == TypeFooting.TRAPEZOID)
            {
                REXLayoutItem obj2 = base.Layout.GetItem("L3");
                if (obj2 != null)
                    obj2.Visible = false;
            }

            // OnShowLayout refuses L1 when the footing type is None (no current footing), and
            // then there is no page to take the command off.
            base.Layout.GetItem("L1")?.DisableCommands.Add("ToolStripMenuItemPrint");

            // The caption is refreshed last, after every page has been added and its visibility
            // set.
            base.System.SetCaption();
        }

        /// <summary>
        /// Setting dialog values.
        /// </summary>
        public override void OnSetDialogs()
        {
            // Framework values first, then the factory's, then OnDialogs pushes Data into every
            // control and selects the page.
            base.OnSetDialogs();
            if (RnfFactory != null)
                RnfFactory.OnSetDialogs();
            this.OnDialogs();
        }

        /// <summary>
        /// Adds page L6 when show is true and it is missing, and removes it when show is false and
        /// it is present; a request that matches the current state does nothing. A control built
        /// here is filled at once with SetDialog, because OnDialogs may already have run without
        /// it. Layout.Setup runs only after an add.
        /// </summary>
        public void ShowArbitraryLayout(Boolean show)
        {
            if (base.Layout.GetItem("L6") == null && show)
            {
                if(ControlArbitrary == null)
                {
                    ControlArbitrary = new UserControlArbitrary(this);
                    ControlArbitrary.SetDialog();
                }    

                base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Dialog, "L6", "", Texts.ListType6, 2, ControlArbitrary, null, 5));
                // Refreshes the layout so the newly added page takes effect.
                base.Layout.Setup();
            }
            else
            {
                if (base.Layout.GetItem("L6") != null && !show)
                    base.Layout.RemoveLayout("L6");
            }
        }

        /// <summary>
        /// Setting data values.
        /// </summary>
        public override void OnSetData()
        {
            // Copies each control's values back into the data; each is null-checked because the
            // controls exist only after OnCreateDialogs.
            base.OnSetData();
            if (ControlDowel != null)
                ControlDowel.SetData();
            if (ControlGeom != null)
                ControlGeom.SetData();
            if (ControlReinfBot != null)
                ControlReinfBot.SetData();
            if (ControlReinfTop != null)
                ControlReinfTop.SetData();
            if (ControlStirrup != null)
                ControlStirrup.SetData();
            // The arbitrary control is read only while IsArbitrary is true, even if
            // ShowArbitraryLayout has built it.
            if (IsArbitrary)
            {
                if (ControlArbitrary != null)
                    ControlArbitrary.SetData();
            }
            if (FormRef != null)
                FormRef.SetData();
        }

        /// <summary>
        /// Can we start module calculations?
        /// </summary>
        /// <returns>True - the calculations can be started, False - the calculations cannot be started.</returns>
        public override Boolean OnCanRun()
        {
            return base.OnCanRun();
        }

        /// <summary>
        /// Module calculation.
        /// </summary>
        public override void OnRun()
        {
            // The base run is followed by the factory's run; with no factory, only the base run
            // happens.
            base.OnRun();
            if (RnfFactory != null)
                RnfFactory.OnRun();
        }

        /// <summary>
        /// Displaying results.
        /// </summary>
        public override void OnShowResults()
        {
            base.OnShowResults();
        }

        /// <summary>
        /// Can a module be closed?
        /// </summary>
        /// <param name="Type">Type of closing.</param>
        /// <returns>True - the closure is possible, False - the closure is not possible.</returns>
        public override Boolean OnCanClose(REXCanCloseType Type)
        {
            return base.OnCanClose(Type);
        }

        /// <summary>
        /// Module closing.
        /// </summary>
        public override void OnClose()
        {
            // The factory, when one exists, is closed before Data is cleared and before the base
            // close runs.
            if (this.ReinfFactory != null)
                this.ReinfFactory.OnClose();
            // Data is cleared after the factory's OnClose, so the factory can still read it while
            // closing.
            this.Data.Clear();
            if (API_ListObjectRef != null)
                API_ListObjectRef.Clear();
            base.OnClose();
            // Controls and the form are disposed only in the API context; each is disposed only if
            // it exists and is not already disposed.
            if(base.ThisApplication.GetExtension().ExtensionContext.Control.APIContext)
            {
                if (ControlGeom != null && !ControlGeom.IsDisposed)
                    ControlGeom.Dispose();
                if (ControlStirrup != null && !ControlStirrup.IsDisposed)
                    ControlStirrup.Dispose();
                if (ControlStirrup != null && !ControlStirrup.IsDisposed)
                    ControlStirrup.Dispose();
                if (ControlDowel != null && !ControlDowel.IsDisposed)
                    ControlDowel.Dispose();
                if (ControlReinfBot != null && !ControlReinfBot.IsDisposed)
                    ControlReinfBot.Dispose();
                if (ControlReinfTop != null && !ControlReinfTop.IsDisposed)
                    ControlReinfTop.Dispose();
                if (ControlArbitrary != null && !ControlArbitrary.IsDisposed)
                    ControlArbitrary.Dispose();
                if (ControlRef != null && !ControlRef.IsDisposed)
                    ControlRef.Dispose();
                if (FormRef != null && !FormRef.IsDisposed)
                    FormRef.Dispose();
            }
        }

        /// <summary>
        /// Change of module activity.
        /// </summary>
        /// <param name="LItem">Layout item.</param>
        /// <param name="Activate">True - the item is activated, False - the item is deactivated.</param>
        public override void OnActivateLayout(REXLayoutItem LItem, Boolean Activate)
        {
            // Stores the active page name so OnDialogs can select the same page again later.
            base.OnActivateLayout(LItem, Activate);
            if (Activate && LItem != null)
            {
                this.Data.NameLayout = LItem.Name;
            }
        }

        /// <summary>
        /// The module shows the error that was chosen.
        /// </summary>
        /// <param name="e">Error event's data.</param>
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
        }

        /// <summary>
        /// Getting text for the module.
        /// </summary>
        /// <param name="Name">Text's label.</param>
        /// <returns>Text value.</returns>
        public override String OnGetText(String Name)
        {
            // The module description has its own resource property; any other name is looked up by
            // key, and ResourceManager.GetString returns null for a key it does not have.
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;

            return Texts.ResourceManager.GetString(Name);
        }

        /// <summary>
        /// The module keeps its data with the footing itself (the factories' SaveToHost and
        /// LoadFromHost), not with the framework.
        /// </summary>
        protected override Boolean KeepsData
        {
            get { return false; }
        }

        /// <summary>
        /// Data read.
        /// </summary>
        /// <returns>True if successful, otherwise false.</returns>
        public override Boolean OnDataLoad()
        {
            // Pushes a LoadLocal/Input entry on the data stack; OnDataLoaded pops the same kind of
            // entry when the factory rejects the load.
            return base.System.DataStackPush(REXSystem.DataOperationType.LoadLocal, REXData.DataMode.Input);
        }

        /// <summary>
        /// Displaying results from data.
        /// </summary>
        /// <param name="Result">Result.</param>
        public override void OnDataLoaded(Boolean Result)
        {
            // Outside the API context, a load that the factory accepts refreshes the dialogs and
            // returns. A rejected load pops the LoadLocal/Input stack entry and calls the
            // factory's OnDataBack. In the API context, or with no factory, only the base handling
            // runs.
            base.OnDataLoaded(Result);
            if (RnfFactory != null && !this.ExtensionContext.Control.APIContext)
            {
                if (RnfFactory.OnDataLoaded(Result))
                {
                    this.OnDialogs();
                    return;
                }
                base.System.DataStackPop(REXSystem.DataOperationType.LoadLocal, REXData.DataMode.Input);
                RnfFactory.OnDataBack();
            }
        }

        /// <summary>
        /// Data saving.
        /// </summary>
        /// <returns>True, if the save is successful, otherwise false.</returns>
        public override Boolean OnDataSave()
        {
            // The base save runs first and its result is returned. The control values are then
            // copied into Data by OnSetData, after the save has already run.
            Boolean flag = base.OnDataSave();
            this.OnSetData();
            return flag;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Clearing data.
        /// </summary>
        /// <param name="Implemented">If the method is implemented, it is True, otherwise False.</param>
        /// <returns>Result.</returns>
        public override Boolean OnClear(out Boolean Implemented)
        {
            // Always reports the method as implemented; the result is false when there is no
            // factory, otherwise it is the factory's OnClear result.
            Implemented = true;
            return RnfFactory != null && RnfFactory.OnClear();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Pushes Data into every control and the form, then selects a page. Nothing here is
        /// null-checked, so OnCreateDialogs and GetForm must have run. An empty stored page name,
        /// or one whose page is missing or hidden, falls back to L1. For example, a stored "L3" for
        /// a trapezoid footing, where L3 is hidden, selects L1.
        /// </summary>
        private void OnDialogs()
        {
            if (!this.bLayoutInitialized)
                this.bLayoutInitialized = true;

            ControlGeom.SetDialog();
            ControlReinfBot.SetDialog();
            ControlReinfTop.SetDialog();
            ControlStirrup.SetDialog();
            ControlDowel.SetDialog();
            // ControlArbitrary is used unchecked, so it must exist whenever IsArbitrary is true,
            // either from OnCreateDialogs or from ShowArbitraryLayout.
            if (IsArbitrary)
                ControlArbitrary.SetDialog();
            FormRef.SetDialog();

            if (this.Data.NameLayout == "")
                this.Data.NameLayout = "L1";
            else
            {
                REXLayoutItem _LItem = base.Layout.GetItem(this.Data.NameLayout);
                if (_LItem == null || !_LItem.Visible)
                    this.Data.NameLayout = "L1";
            }
            base.Layout.SelectLayout(this.Data.NameLayout);
            // Calling OnActivateLayout stores the chosen page name in Data again, so it matches
            // the page that is now selected.
            OnActivateLayout(base.Layout.GetItem(this.Data.NameLayout), true);

            if (bRcadFormworks)
                base.ThisApplication.GetExtension().GetForm().Text = Texts.NameFoot;
        }

        /// <summary>
        /// Enables or disables the bottom, top, stirrup and dowel controls together; the geometry
        /// and arbitrary controls are left alone. Each is null-checked, so this can be called
        /// before the dialogs exist.
        /// </summary>
        public void GenerateReinf(bool DoGenerate)
        {
            if (ControlReinfBot != null)
                ControlReinfBot.EnableControls(DoGenerate);
            if (ControlReinfTop != null)
                ControlReinfTop.EnableControls(DoGenerate);
            if (ControlStirrup != null)
                ControlStirrup.EnableControls(DoGenerate);
            if (ControlDowel != null)
                ControlDowel.EnableControls(DoGenerate);
        }

        /// <summary>
        /// Module creation.
        /// </summary>
        /// <returns>True - the module is modal, False - the module is not modal.</returns>
        public override Boolean Create()
        {
            return base.Create();
        }

        /// <summary>
        /// Module setup.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
        }

        /// <summary>
        /// Processing of declared commands.
        /// </summary>
        /// <param name="CommandStruct">Structure of command's data.</param>
        /// <returns>Value depends on command name.</returns>
        public override Object OnCommand(ref REXCommand CommandStruct)
        {
            return base.OnCommand(ref CommandStruct);
        }

        /// <summary>
        /// Processing of declared events.
        /// </summary>
        /// <param name="EventStruct">Structure of event's data.</param>
        /// <returns>Value depends on event name.</returns>
        public override Object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        /// <summary>
        /// Dynamic update pass. NoUI is switched on, so the GenerateError helpers record and show
        /// nothing, and the no-overwrite-message flag is added to the product objects. The method
        /// gathers modified elements whose stored extension list contains "DReinfFootingSpread" and
        /// whose header has dynamic update enabled. It then regenerates reinforcement for those
        /// whose geometry changed. It always returns true.
        /// </summary>
        public override Boolean OnUpdate(out Boolean Implemented)
        {
            Implemented = true;

            ClearErrors();
            this.ExtensionContext.Control.NoUI = true;
            this.ThisApplication.Context2.Product.Objects.Add("REX_NoMessageForOverwrite", true);
            UpdaterData upda = base.Revit.UpdaterData();
            List<Element> ele = new List<Element>();
            foreach (ElementId id in upda.GetModifiedElementIds())
            {
                Element ell = upda.GetDocument().GetElement(id);
                if (ell != null)
                {
                    // A new storage reader is set up against the element's document application
                    // for each modified element.
                    REXStorageGeneral rexstoragegeneral = new REXStorageGeneral();
                    rexstoragegeneral.Setup(upda.GetDocument().Application);
                    if (rexstoragegeneral.IsExtensionsData(ell))
                    {
                        List<Element> el = new List<Element>();
                        List<String> exids = rexstoragegeneral.GetExtensionsIdFromElement(ell, out el);
                        if (exids.Contains("DReinfFootingSpread"))
                        {
                            if(this.IsDynamicUpdateEnabled(ell))
                                ele.Add(ell);
                        }
                        el.Clear();
                        exids.Clear();
                    }
                }
            }
            // With no qualifying element, the method returns true without the progress window and
            // without closing the module.
            if (ele.Count > 0)
            {
                IREXProgress _progressRef = base.System.SystemBase.Tools.Progress;
                _progressRef.Header = Texts.ProgressAnalysis;
                _progressRef.Text = Texts.ProgressCheckingGeometry;
                _progressRef.Text = _progressRef.Text + "\n" + Texts.ProgressDmuCanBeDisabled; 
                // One step per element plus one for the final Step call before Hide.
                _progressRef.Steps = ele.Count + 1;
                _progressRef.Show(this.GetWindowForParent());

                // Any existing factory is closed and replaced with a Revit API factory. _r is the
                // same object seen as ReinfFactoryRevit, which supplies the box model and
                // IsGeometryChanged.
                if (RnfFactory != null)
                    RnfFactory.OnClose();
                RnfFactory = new ReinfFactoryRevitAPI(this);

                ReinfFactoryRevit _r = RnfFactory as ReinfFactoryRevit;
                Dictionary<Int32, REXBoundBoxRevitElement> obj = _r.GetBoxModel();

                ExtensionAPI _extensionapi = new ExtensionAPI(this);
                IAutomation _automation = _extensionapi.Automation;
                IDraw _draw = _extensionapi.Draw;
                REXElementData _d = null;
                Object _sett = new ReinforcementSettings();


                // The box model from the new factory is handed to the drawing interface before any
                // element data is read.
                _draw.SetBoxModel(obj);

                // With several elements, those whose geometry changed are grouped. An element
                // joins the first group whose stored data compares equal under
                // CompareReinforcement (result 0); otherwise it starts a new group. For example, A
                // and B equal and C different give the groups [A, B] and [C]. _multidata[i] holds
                // the data of the first element of _multielements[i], so both lists grow together.
                if (ele.Count > 1)
                {
                    List<List<Element>> _multielements = new List<List<Element>>();
                    List<REXElementData> _multidata = new List<REXElementData>();
                    _multielements.Add(new List<Element>());

                    foreach (Element e in ele)
                    {
                        _progressRef.Step();
                        _d = _draw.GetElementData(e, ref _sett);

                        if (_d != null)
                        {
                            // The factory loads the element data just read, and only then is
                            // IsGeometryChanged checked for that element; elements with no data or
                            // no geometry change join no group.
                            _r.OnDataLoaded(true);

                            if (_r.IsGeometryChanged)
                            {
                                // Group 0 starts empty and takes the first changed element; if no
                                // element changed, it stays empty and the Count check below skips
                                // it.
                                if (_multielements[0].Count == 0)
                                {
                                    _multielements[0].Add(e);
                                    _multidata.Add(_d);
                                }
                                else
                                {
                                    int index = 0;
                                    bool done = false;
                                    foreach (REXElementData d in _multidata)
                                    {
                                        if (_draw.CompareReinforcement(d, _d) == 0)
                                        {
                                            _multielements[index].Add(e);
                                            done = true;
                                            break;
                                        }
                                        index++;
                                    }
                                    if (!done)
                                    {
                                        _multielements.Add(new List<Element>());
                                        _multielements[_multielements.Count - 1].Add(e);
                                        _multidata.Add(_d);
                                    }
                                }
                            }
                        }
                    }
                    _progressRef.Header = Texts.ProgressUpdate;
                    _progressRef.Text = Texts.ProgressReinforcementUpdate;
                    // Second progress phase with one step per group.
                    _progressRef.Show(_multielements.Count);
                    foreach (List<Element> l in _multielements)
                    {
                        _progressRef.Step();
                        List<Object> exob = new List<Object>();
                        foreach (Element el in l)
                        {
                            exob.Add(el);
                        }
                        // Each non-empty group is regenerated in one Execute call with all its
                        // elements.
                        if(exob.Count > 0)
                            _automation.Execute(exob, "", false);
                    }
                    _multidata.Clear();
                    _multielements.Clear();
                    obj.Clear();
                }
                else
                {
                    // A single element skips the grouping and is executed alone, but only if its
                    // data was read and its geometry changed.
                    _d = _draw.GetElementData(ele[0], ref _sett);
                    if (_d != null)
                    {
                        _r.OnDataLoaded(true);
                        _progressRef.Step();
                        if (_r.IsGeometryChanged)
                        {
                            List<Object> exob = new List<Object>();
                            exob.Add(ele[0]);
                            _automation.Execute(exob, "", false);
                        }
                    }
                }
                _progressRef.Step();
                _progressRef.Hide();
                _progressRef = null;
                ele.Clear();
                _d = null;
                _sett = null;
                _automation = null;
                _draw = null;
                // The module closes itself once the update work is done; this happens only when
                // some element qualified.
                this.Close();
            }
            upda = null;
            return true;
        }

        /// <summary>
        /// Reads the element's stored dynamic update flag; the header object is disposed by the
        /// using block.
        /// </summary>
        public bool IsDynamicUpdateEnabled(Element element)
        {
            using (REXStorageExtensionHeader storageItem = new REXStorageExtensionHeader(element, this, false, true))
                return storageItem.EnableDynamicUpdate;
        }

        /// <summary>
        /// The header is opened read-only like in IsDynamicUpdateEnabled, then made writable before
        /// the flag is set inside the using block.
        /// </summary>
        public void EnableDynamicUpdate(Element element, bool enable)
        {
            REXStorageExtensionHeader header = new REXStorageExtensionHeader(element, this, false, true);
            header.ReadOnly = false;
            using (REXStorageExtensionHeader storageItem = header)
            {
                storageItem.EnableDynamicUpdate = enable;
            }
        }



        /// <summary>
        /// Getting main module control.
        /// </summary>
        /// <returns>Object of REXExtensionControl that is called as module main control.</returns>
        public MainControl MainControl()
        {
            // Built on first call; later calls return the same control.
            if (ControlRef == null)
                ControlRef = new MainControl(this);
            return ControlRef;
        }

        /// <summary>
        /// Getting module form.
        /// </summary>
        /// <returns>Object of the REXExtensionForm that is called as module form.</returns>
        public override REXExtensionForm GetForm()
        {
            // The form is built on first call and reused; OnCreateLayout and OnDialogs depend on
            // this call having happened.
            if (FormRef == null)
                FormRef = new MainForm(this);
            return FormRef;
        }

        /// <summary>
        /// Getting module control.
        /// </summary>
        /// <returns>Object of the REXExtensionControl that serves as module control.</returns>
        public override REXExtensionControl GetControl()
        {
            return this.MainControl();
        }

        #endregion

        #region Public fields

        /// <summary>
        /// Returns the current data object; after CreateNewData this is the new object.
        /// </summary>
        public Data Data
        {
            get { return this.DataRef; }
        }

        public Results Results
        {
            get { return this.ResultsRef; }
        }
        /// <summary>
        /// Changing this after OnCreateDialogs does not build or remove the arbitrary control;
        /// ShowArbitraryLayout handles the page itself.
        /// </summary>
        public bool IsArbitrary
        {
            get { return isArbitrary; }
            set { isArbitrary = value; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Getting module results.
        /// </summary>
        /// <returns>Object of the REXResults that stores module's results.</returns>
        public override REXResults GetResults()
        {
            return ResultsRef;
        }

        /// <summary>
        /// Getting module data.
        /// </summary>
        /// <returns>Object of the REXData that stores module's data.</returns>
        public override REXData GetData()
        {
            return DataRef;
        }

        /// <summary>
        /// The API object is built on first request and reused.
        /// </summary>
        public override Object GetAPI()
        {
            if (ExtensionAPIRef == null)
                ExtensionAPIRef = new ExtensionAPI(this);
            return ExtensionAPIRef;
        }

        /// <summary>
        /// Checks whether the geometry data can be saved to Robot.
        /// </summary>
        /// <returns>True - the geometry dialog data is valid, False - otherwise.</returns>
        public Boolean CouldSaveGeomToRobot()
        {
            // False before OnCreateDialogs has built the geometry control.
            return ControlGeom != null && ControlGeom.IsDialogDataValid();
        }

        /// <summary>
        /// Creating new data.
        /// </summary>
        public void CreateNewData()
        {
            // Replaces the data with a new default-filled object; the controls are not refreshed
            // here.
            DataRef = new Data(this);
            DataRef.SetDefaults();
        }

        /// <summary>
        /// Maps a framework exception to a message and returns whether it is blocking. Missing
        /// bars, hooks or shape give fixed text and true. Section or span differences add the
        /// exception message and return false. Any other type gives an empty string and false.
        /// </summary>
        public bool GenerateError(REX.Common.Revit.Concrete.REXRevitException exp, out String str)
        {
            switch (exp.errorType)
            {
                case REX.Common.Revit.Concrete.REXError.BARS_NOT_EXIST:
                case REX.Common.Revit.Concrete.REXError.HOOKS_NOT_EXIST:
                    str = Texts.ErrorTypeReinfHook;
                    return true;
                case REX.Common.Revit.Concrete.REXError.DIFFERENT_SECT:
                    str = Texts.ErrorCheckGeom + exp.Message;
                    return false;
                case REX.Common.Revit.Concrete.REXError.SHAPE_NOT_EXIST:
                    str = Texts.ErrorTypeReinfShape;
                    return true;
                case REX.Common.Revit.Concrete.REXError.SPAN_NOT_EXIST:
                    str = Texts.ErrorElementSpan + exp.Message;
                    return false;
                default:
                    str = "";
                    return false;
            }
        }

        /// <summary>
        /// Does nothing when NoUI is set. Non-blocking exceptions are recorded as warnings; an
        /// unmapped type gives an empty warning text. The first blocking exception is recorded as
        /// an error, shown in a message box, turns off the errors dialog and ends the loop. For
        /// example, [DIFFERENT_SECT, SHAPE_NOT_EXIST, SPAN_NOT_EXIST] records one warning, shows
        /// the shape error, and never records the span entry.
        /// </summary>
        public void GenerateError(List<REX.Common.Revit.Concrete.REXRevitException> exceptions)
        {
            if (!this.ExtensionContext.Control.NoUI)
            {
                String ems = "";
                for (int i = 0; i < exceptions.Count; i++)
                {
                    REX.Common.Revit.Concrete.REXRevitException exp = exceptions[i];
                    if (GenerateError(exp, out ems))
                    {
                        base.System.SystemBase.Errors.AddError("MyError", ems, null, REXErrorLevel.Error);
                        MessageBox.Show(this.ThisApplication.GetExtension().GetWindowForParent(), ems, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                        this.ExtensionContext.Control.ShowErrorsDialog = false;
                        return;
                    }
                    else
                    {
                        base.System.SystemBase.Errors.AddError("MyError", ems, null, REXErrorLevel.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when NoUI is set. The text is always recorded at the given level. Error
        /// level also shows a message box and turns off the errors dialog; other levels turn the
        /// dialog off only when the text is empty.
        /// </summary>
        public void GenerateError(String s, REXErrorLevel level)
        {
            if (!this.ExtensionContext.Control.NoUI)
            {
                base.System.SystemBase.Errors.AddError("MyError", s, null, level);
                if (level == REXErrorLevel.Error)
                {
                    MessageBox.Show(this.ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                    this.ExtensionContext.Control.ShowErrorsDialog = false;
                }
                else
                    if(s == "")
                        this.ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        /// <summary>
        /// Shows the framework's current warning message with OK and Cancel, after setting
        /// InitializeData to false. Cancel records the message as information, turns off the errors
        /// dialog and returns true. OK, or NoUI, returns false.
        /// </summary>
        public bool GenerateErrorSerializable()
        {
            if (!this.ExtensionContext.Control.NoUI)
            {
                String rep = base.System.SystemMessage(REXSystem.SystemMesageType.Warning);
                this.Data.InitializeData = false;
                var dr = MessageBox.Show(this.ThisApplication.GetExtension().GetWindowForParent(), rep, Texts.REX_ModuleDescription, MessageBoxButtons.OKCancel);
                if (dr == DialogResult.Cancel)
                {
                    base.System.SystemBase.Errors.AddError("MyErrorSerializable", rep, null, REXErrorLevel.Information);
                    this.ExtensionContext.Control.ShowErrorsDialog = false;
                    return true;
                }
            }
            return false;
        }

        public void ClearErrors()
        {
            // OnUpdate calls this first, so errors from earlier runs do not carry into the update
            // pass.
            base.System.SystemBase.Errors.Clear();
        }

        #endregion

        /// <summary>
        /// Decides whether a page is added, from the factory's footing and column types; RnfFactory
        /// must not be null. L1 and L2 need any footing type except None. L3 also excludes a
        /// trapezoid with column NONE. L4 and L5 exclude a rectangle with column NONE or OTHER. L6
        /// is always allowed, and any other name is refused. For example, RECTANGLE with NONE
        /// allows L1 to L3 but not L4 or L5.
        /// </summary>
        private Boolean OnShowLayout(String Name)
        {
            TypeFooting typeFooting = RnfFactory.OnTypeFooting;
            TypeColumn typeColumn = RnfFactory.OnTypeColumn;
            switch (Name)
            {
                case "L1":
                case "L2":
                    if (typeFooting != TypeFooting.None)
                        return true;
                    break;
                case "L3":
                    if (typeFooting != TypeFooting.None && (typeFooting != TypeFooting.TRAPEZOID || typeColumn != TypeColumn.NONE))
                        return true;
                    break;
                case "L4":
                case "L5":
                    if (typeFooting != TypeFooting.None && (typeFooting != TypeFooting.RECTANGLE || typeColumn != TypeColumn.NONE) && (typeFooting != TypeFooting.RECTANGLE || typeColumn != TypeColumn.OTHER))
                        return true;
                    break;
                case "L6":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// These getters return null until OnCreateDialogs has built the controls; the arbitrary
        /// one may stay null when IsArbitrary is false.
        /// </summary>
        public UserControlStirrup GetControlStirrup
        {
            get { return this.ControlStirrup; }
        }
        public UserControlDowel GetControlDowel
        {
            get { return this.ControlDowel; }
        }
        public UserControlReinfTop GetControlTop
        {
            get { return this.ControlReinfTop; }
        }
        public UserControlReinfBot GetControlBot
        {
            get { return this.ControlReinfBot; }
        }
        public UserControlGeom GetControlGeom
        {
            get { return this.ControlGeom; }
        }
        public UserControlArbitrary userControlArbitrary
        {
            get
            {
                return this.ControlArbitrary;
            }
        }

        /// <summary>
        /// Null before OnCreate has picked a factory, and in the Diagram run context.
        /// </summary>
        public ReinfFactory ReinfFactory 
        {
            get { return RnfFactory; }
        }

        /// <summary>
        /// The setter can replace the list with null; OnClose checks for that before clearing.
        /// </summary>
        public List<Object> API_ListObject
        {
            get
            {
                return API_ListObjectRef;
            }
            set
            {
                API_ListObjectRef = value;
            }
        }
        /// <summary>
        /// The API part getters return the objects created in the constructor.
        /// </summary>
        public REX.API.Reinforcement.FootingSpread.Geometry API_Geometry
        {
            get
            {
                return API_GeometryRef;
            }
        }
        public REX.API.Reinforcement.FootingSpread.BottomBars API_BottomBars
        {
            get
            {
                return API_BottomRef;
            }
        }
        public REX.API.Reinforcement.FootingSpread.Dowels API_Dowels
        {
            get
            {
                return API_DowelsRef;
            }
        }
        public REX.API.Reinforcement.FootingSpread.StirrupsInThePier API_Stirrups
        {
            get
            {
                return API_StirrupRef;
            }
        }
        public REX.API.Reinforcement.FootingSpread.TopBars API_TopBars
        {
            get
            {
                return API_TopRef;
            }
        }
    }
}
