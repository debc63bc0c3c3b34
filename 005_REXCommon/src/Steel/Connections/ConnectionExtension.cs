using System.Windows.Forms;
using REX.API.Steel;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// The extension of a steel connection module: it holds the connection's data (ThisData, and
    /// ThisDataBufor for the data kept aside while saved data loads) and one factory for the host
    /// it runs in, made by the module's InitFactory on first use. OnCreate makes empty data with
    /// its defaults and lets the host's factory load its catalogues into it.
    /// </summary>
    public abstract class ConnectionExtension<TData, TExtension> : REXExtension
        where TData : REXConnectionData<TData>
        where TExtension : ConnectionExtension<TData, TExtension>
    {
        private REXConnectionBaseFactory<TData, TExtension> m_FactoryRevit;
        private REXConnectionBaseFactory<TData, TExtension> m_FactoryRobot;
        private bool m_FactoryMade;

        protected ConnectionExtension(REXApplication App)
            : base(App)
        {
        }

        public TData ThisData { get; set; }

        public TData ThisDataBufor { get; set; }

        /// <summary>
        /// Converts content names between the host's and the general form for other tools'
        /// Get/SetConnectionData; none unless the caller sets one.
        /// </summary>
        public IContentConverter ContentConverter { get; set; }

        /// <summary>
        /// The connection host the extension runs in (the analysis host, else the CAD host).
        /// </summary>
        public ESteelConnectionContext GetCurrentContext()
        {
            return REXConnectionData<TData>.GetContext(this);
        }

        #region Factories

        /// <summary>
        /// The factory of the host the extension runs in.
        /// </summary>
        public REXConnectionBaseFactory<TData, TExtension> CurrentFactory
        {
            get
            {
                MakeFactory();
                return GetCurrentContext() == ESteelConnectionContext.Robot ? m_FactoryRobot : m_FactoryRevit;
            }
        }

        /// <summary>
        /// The CAD host's factory; null when the extension runs in another host.
        /// </summary>
        public REXConnectionBaseFactory<TData, TExtension> Factory_Revit
        {
            get
            {
                MakeFactory();
                return m_FactoryRevit;
            }
        }

        /// <summary>
        /// The analysis host's factory; null when the extension runs in another host.
        /// </summary>
        public REXConnectionBaseFactory<TData, TExtension> Factory_Robot
        {
            get
            {
                MakeFactory();
                return m_FactoryRobot;
            }
        }

        /// <summary>
        /// Makes the module's factory for the host; null when the module has none for it.
        /// </summary>
        public abstract REXConnectionBaseFactory<TData, TExtension> InitFactory(ESteelConnectionContext context);

        private void MakeFactory()
        {
            if (m_FactoryMade)
                return;
            m_FactoryMade = true;
            ESteelConnectionContext context = GetCurrentContext();
            REXConnectionBaseFactory<TData, TExtension> factory = InitFactory(context);
            if (context == ESteelConnectionContext.Robot)
                m_FactoryRobot = factory;
            else
                m_FactoryRevit = factory;
        }

        #endregion

        /// <summary>
        /// Empty data of the module.
        /// </summary>
        public abstract TData CreateEmptyData();

        /// <summary>
        /// The joint code the connection is designed to, as the host's factory gives it.
        /// </summary>
        public JointCodeNumber CodeNumber
        {
            get { return CurrentFactory != null ? CurrentFactory.GetCodeNumber() : JointCodeNumber.NONE; }
        }

        /// <summary>
        /// Loads the named catalogue database of the content type through the host's factory.
        /// </summary>
        public void LoadDB(EContentType Type, string DbName)
        {
            if (CurrentFactory != null)
                CurrentFactory.LoadDB(Type, DbName);
        }

        /// <summary>
        /// Whether to go on: true when no error has been reported, else the user's answer to the
        /// question.
        /// </summary>
        public bool RunQuestion(string Caption, string Question)
        {
            if (System.SystemBase.Errors.Count == 0)
                return true;
            return MessageBox.Show(GetWindowForParent(), Question, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// In the analysis host, takes the project's units first. Makes the data, empty with its defaults, and lets the host's factory load its catalogues
        /// into it.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            if (GetCurrentContext() == ESteelConnectionContext.Robot)
                new REX.Common.Robot.Units.REXUnitsControl(this).Setup();
            ThisData = CreateEmptyData();
            ThisData.SetDefaults();
            if (CurrentFactory != null)
                CurrentFactory.LoadDB();
        }

        /// <summary>
        /// The window closes: the host's factory keeps the window's place (in the analysis host's
        /// project), where LocateComponent puts it at the next start.
        /// </summary>
        public override void OnClose()
        {
            base.OnClose();
            if (CurrentFactory != null)
                CurrentFactory.LocateDialog(true);
        }

        /// <summary>
        /// In the analysis host a connection keeps its data with the host's joints (Robot.Parameters),
        /// in the detailing host as the connection's stored text, not in the framework.
        /// </summary>
        protected override bool KeepsData
        {
            get { return Context == null || (Context.Product.Type != Autodesk.REX.Framework.REXInterfaceType.Robot && Context.Product.Type != Autodesk.REX.Framework.REXInterfaceType.ASD); }
        }
    }
}
