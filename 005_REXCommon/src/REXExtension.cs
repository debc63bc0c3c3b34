using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace REX.Common
{
    /// <summary>
    /// A module's extension: the framework creates it (Create: OnCreate, OnCreateDialogs,
    /// OnCreateLayout, a load of the data saved for this element, OnSetDialogs) and shows its pages
    /// (Show). Calculate runs OnCanRun, OnSetData and OnRun; OK runs OnCanClose, OnSetData,
    /// OnCanRun, OnRun, OnDataSave and OnClose, and leaves the result OK; Clear runs OnClear (what
    /// the module made in the host is removed) and OnClose, and leaves OK; Cancel leaves CANCEL.
    /// </summary>
    public abstract class REXExtension
    {
        private REXDFM m_DFM;
        private REXFrameworkWindow m_Window;
        private Exception m_Failure;

        protected REXExtension(REXApplication App)
        {
            ThisApplication = App;
            Layout = new REXLayout();
            UI = new REXUI();
            System = new REXSystem();
            System.Extension = this;
            ExtensionContext = new REXExtensionContext();
            Preferences = new REXPreferences();
            Revit = new REXRevit(this);
            Robot = new REXRobot(this);
            RCAD = new REXRCADAccess(this);
            Layout.Changed += (s, e) => ShowLayout();
        }

        #region Framework objects

        public REXApplication ThisApplication { get; private set; }

        public REXContext Context
        {
            get { return ThisApplication != null ? ThisApplication.Context : null; }
        }

        /// <summary>
        /// Unit conversions over the engine's unit settings (the context's unit system until the
        /// framework loads the engine).
        /// </summary>
        public REXUnits Units
        {
            get
            {
                REXEngineUnits engine = Context != null && Context.Engine != null ? Context.Engine.Units : null;
                if (m_Units == null || (engine != null && m_Units.Engine != engine))
                    m_Units = new REXUnits(engine ?? new REXEngineUnits(Context != null ? Context.Control.UnitsSystem : REXUnitsSystemType.METRIC));
                return m_Units;
            }
        }
        private REXUnits m_Units;

        /// <summary>
        /// The extension's one data format manager, created on first use.
        /// </summary>
        public REXDFM DFM
        {
            get
            {
                if (m_DFM == null)
                    m_DFM = new REXDFM(this);
                return m_DFM;
            }
        }

        public REXLayout Layout { get; private set; }
        public REXUI UI { get; private set; }
        public REXSystem System { get; private set; }
        public REXExtensionContext ExtensionContext { get; private set; }
        public REXPreferences Preferences { get; private set; }
        public REXRevit Revit { get; private set; }
        public REXRobot Robot { get; private set; }
        public REXRCADAccess RCAD { get; private set; }

        public IWin32Window GetWindowForParent()
        {
            if (m_Window != null)
                return m_Window;
            return Context != null ? Context.Control.Parent : null;
        }

        /// <summary>
        /// The icon of the module's windows: the one of the window the framework shows, else none.
        /// </summary>
        public System.Drawing.Icon GetIcon()
        {
            Form form = m_Window as Form;
            return form != null ? form.Icon : null;
        }

        /// <summary>The framework's environment: the folders the module reads and writes.</summary>
        public REXEnvironment GetREXEnvironment()
        {
            return new REXEnvironment(ThisApplication != null ? ThisApplication.GetVersion(REXVersionType.eAppVersion) : "");
        }

        /// <summary>
        /// A new report document for the module's notes; the document stays the module's until
        /// ROHTMLReleaseDocument.
        /// </summary>
        public ROHTMLLib.IXHTMLDocument ROHTMLDocument()
        {
            m_HTMLDocument = new ROHTMLLib.XHTMLDocument();
            return m_HTMLDocument;
        }

        public void ROHTMLReleaseDocument()
        {
            m_HTMLDocument = null;
        }
        private ROHTMLLib.IXHTMLDocument m_HTMLDocument;

        #endregion

        #region Run

        /// <summary>
        /// Creates the extension's parts and pages and loads the data saved for this element.
        /// </summary>
        public virtual bool Create()
        {
            if (!OnInitialize())
                return false;
            if (Context != null)
            {
                Units.InterfaceType = Context.Product.Type;
                Preferences.UnitsSystem = Context.Control.UnitsSystem;
            }
            // Another tool drives the extension as a service, with no user (silent): it runs in the
            // API context.
            if (Context != null && Context.Control.Mode == REXMode.AddinService && Context.Control.ControlMode == REXControlMode.Silent)
                ExtensionContext.Control.APIContext = true;
            REXData data = GetData();
            if (data != null)
                data.SetDefaults();
            m_CreateFail = false;
            OnCreate();
            if (m_CreateFail)
                return false;
            // Driven through its API the extension shows no pages: they are not made.
            if (!ExtensionContext.Control.APIContext)
            {
                OnCreateDialogs();
                OnCreateLayout();
            }
            Setup();
            if (KeepsData && REXDataStore.Load(DataKey) != null)
                OnDataLoaded(OnDataLoad());
            if (!ExtensionContext.Control.APIContext)
                OnSetDialogs();
            return true;
        }

        public virtual void Setup()
        {
        }

        private bool m_CreateFail;

        /// <summary>
        /// The extension's part cannot start (e.g. the host is too old): Create stops and fails.
        /// </summary>
        public void SetCreateFail()
        {
            m_CreateFail = true;
        }

        /// <summary>
        /// As SetCreateFail(), with the reason kept as a critical error.
        /// </summary>
        public void SetCreateFail(string Message)
        {
            m_CreateFail = true;
            System.SystemBase.Errors.AddError("CreateFail", Message, null, REXErrorLevel.CRITICAL);
        }

        /// <summary>
        /// The first call on a new extension; false unloads the module.
        /// </summary>
        public virtual bool OnInitialize()
        {
            return true;
        }

        /// <summary>
        /// Called by the host's updater after the model changed; Implemented tells whether the
        /// extension handles it.
        /// </summary>
        public virtual bool OnUpdate(out bool Implemented)
        {
            Implemented = false;
            return false;
        }

        /// <summary>
        /// The object the extension offers to outside callers (its public API); null if none.
        /// </summary>
        public virtual object GetAPI()
        {
            return null;
        }

        /// <summary>
        /// Shows the pages in the framework's window until it closes, and leaves the result in the
        /// context. A fault inside a button's work closes the window and is thrown from here.
        /// </summary>
        public void Show()
        {
            REXExtensionForm form = GetForm();
            m_Window = new REXFrameworkWindow(form != null ? form.Text : GetType().Namespace);
            m_Window.RunPressed = () => Guard(() => { if (OnCanRun()) { OnSetData(); OnRun(); OnShowResults(); } });
            m_Window.OkPressed = () => Guard(Ok);
            m_Window.ClearPressed = () => Guard(Clear);
            m_Window.CancelPressed = () => Guard(() => { OnCanClose(REXCanCloseType.CANCEL); OnClose(); SetResult(REXResultType.CANCEL); });
            m_Window.PageSelected = name => Guard(() => SelectPage(name));
            UI.MainForm = m_Window;
            ShowLayout();
            m_Failure = null;
            try
            {
                m_Window.ShowDialog(Context != null ? Context.Control.Parent : null);
            }
            finally
            {
                UI.MainForm = null;
                m_Window.Dispose();
                m_Window = null;
            }
            if (m_Failure != null)
                throw m_Failure;
        }

        private void Ok()
        {
            if (!OnCanClose(REXCanCloseType.OK))
                throw new OperationCanceledException();
            OnSetData();
            if (!OnCanRun())
                throw new OperationCanceledException();
            OnRun();
            OnDataSaved(OnDataSave());
            OnClose();
            SetResult(REXResultType.OK);
        }

        private void Clear()
        {
            bool implemented;
            OnClear(out implemented);
            if (!implemented)
                throw new OperationCanceledException();
            OnClose();
            SetResult(REXResultType.OK);
        }

        private bool Guard(Action work)
        {
            try
            {
                work();
                return true;
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            catch (Exception e)
            {
                m_Failure = e;
                SetResult(REXResultType.ERROR);
                if (m_Window != null)
                    m_Window.BeginInvoke(new Action(m_Window.Close));
                return false;
            }
        }

        private void SetResult(REXResultType result)
        {
            if (Context != null)
                Context.Extension.Result = result;
        }

        private void SelectPage(string name)
        {
            REXLayoutItem old = Layout.Current;
            REXLayoutItem item = Layout.GetItem(name);
            if (old != null && old != item)
                OnActivateLayout(old, false);
            if (item != null && Layout.SelectLayout(name))
                OnActivateLayout(item, true);
        }

        private void ShowLayout()
        {
            if (m_Window == null)
                return;
            m_Window.SetPages(Layout.Items.Where(i => i.Visible).Select(i => new REXFrameworkPage(i.Name, i.Text, i.Control)),
                Layout.Current != null ? Layout.Current.Name : null);
        }

        #endregion

        #region Data

        /// <summary>
        /// Where the framework keeps this extension's data: per document element in the CAD host
        /// (the first selected element), per module elsewhere.
        /// </summary>
        public virtual string DataKey
        {
            get
            {
                string module = GetType().Namespace;
                ExternalCommandData data = Revit.CommandData();
                if (data != null && data.Application.ActiveUIDocument != null)
                {
                    Document document = data.Application.ActiveUIDocument.Document;
                    ElementId first = data.Application.ActiveUIDocument.Selection.GetElementIds().FirstOrDefault();
                    return module + "-" + document.Title + "-" + (first != null ? first.IntegerValue : 0);
                }
                return module + "-" + (Context != null ? Context.Product.Type.ToString() : "");
            }
        }

        /// <summary>
        /// Whether the framework keeps the extension's data (a connection keeps it with the analysis
        /// host's joints itself).
        /// </summary>
        protected virtual bool KeepsData
        {
            get { return true; }
        }

        /// <summary>
        /// Loads GetData (and GetResults) from what was saved under DataKey.
        /// </summary>
        public virtual bool OnDataLoad()
        {
            return LoadStoredData();
        }

        /// <summary>
        /// Loads the data kept under DataKey (what the base OnDataLoad does).
        /// </summary>
        internal bool LoadStoredData()
        {
            byte[] saved = KeepsData ? REXDataStore.Load(DataKey) : null;
            if (saved == null)
                return false;
            BinaryReader reader = new BinaryReader(new MemoryStream(saved));
            bool result = true;
            REXData data = GetData();
            if (data != null)
                result &= data.Load(ref reader, REXData.DataMode.Load);
            REXResults results = GetResults();
            if (results != null && reader.BaseStream.Position < reader.BaseStream.Length)
                result &= results.Load(ref reader, REXData.DataMode.Load);
            return result;
        }

        public virtual void OnDataLoaded(bool Result)
        {
        }

        /// <summary>
        /// Saves GetData (and GetResults) under DataKey (where the framework keeps data).
        /// </summary>
        /// <summary>
        /// Ends the extension's run: its window closes as after OK, without saving again.
        /// </summary>
        public void Close()
        {
            OnClose();
            SetResult(REXResultType.OK);
            if (m_Window != null)
                m_Window.BeginInvoke(new Action(m_Window.Close));
        }

        /// <summary>
        /// The host the extension runs in.
        /// </summary>
        public REXInterfaceType ThisProduct
        {
            get { return ThisApplication.Context2.Product.Type; }
        }

        public virtual bool OnDataSave()
        {
            if (!KeepsData)
                return true;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            bool result = true;
            REXData data = GetData();
            if (data != null)
                result &= data.Save(ref writer, REXData.DataMode.Save);
            REXResults results = GetResults();
            if (results != null)
                result &= results.Save(ref writer, REXData.DataMode.Save);
            writer.Flush();
            REXDataStore.Save(DataKey, stream.ToArray());
            return result;
        }

        /// <summary>
        /// After the data was saved; Result tells whether the save went well.
        /// </summary>
        public virtual void OnDataSaved(bool Result)
        {
        }

        #endregion

        #region Module's part

        public virtual void OnCreate()
        {
        }

        /// <summary>
        /// Makes the extension's form and control, so the pages can use them.
        /// </summary>
        public virtual void OnCreateDialogs()
        {
            GetForm();
            GetControl();
        }

        public virtual void OnCreateLayout()
        {
        }

        public virtual void OnSetDialogs()
        {
        }

        public virtual void OnSetData()
        {
        }

        public virtual bool OnCanRun()
        {
            return true;
        }

        public virtual void OnRun()
        {
        }

        public virtual void OnShowResults()
        {
        }

        public virtual bool OnCanClose(REXCanCloseType Type)
        {
            return true;
        }

        public virtual void OnClose()
        {
        }

        /// <summary>
        /// Clears what the module made in the host; the base has nothing to clear.
        /// </summary>
        public virtual bool OnClear(out bool Implemented)
        {
            Implemented = false;
            return false;
        }

        /// <summary>
        /// A page calls it when it has taken a new value into the data; the base has nothing that
        /// depends on it.
        /// </summary>
        public virtual void SetContext()
        {
        }

        public virtual void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
        }

        public virtual void OnErrorSelected(REXErrorsEventArgs e)
        {
        }

        public virtual string OnGetText(string Name)
        {
            return Name;
        }

        /// <summary>
        /// A command from the host or another tool; null when not handled.
        /// </summary>
        public virtual object OnCommand(ref REXCommand CommandStruct)
        {
            return null;
        }

        public virtual object Event(ref REXEvent EventStruct)
        {
            return null;
        }

        /// <summary>
        /// Applies the preferences' unit system to the units.
        /// </summary>
        public virtual void OnPreferencesChanged()
        {
            Units.System = Preferences.UnitsSystem;
            if (Context != null)
                Context.Control.UnitsSystem = Preferences.UnitsSystem;
        }

        public virtual void OnRegionalSettingsChanged()
        {
        }

        public virtual REXExtensionForm GetForm()
        {
            return null;
        }

        public virtual REXExtensionControl GetControl()
        {
            return null;
        }

        public virtual REXResults GetResults()
        {
            return null;
        }

        public virtual REXData GetData()
        {
            return null;
        }

        #endregion
    }
}
