using Autodesk.REX.Framework;
using REX.Common;
using REX.DM2008MRFVerifications.Main.Robot;
using REX.DM2008MRFVerifications.Resources.Dialogs;
using REX.DM2008MRFVerifications.Resources.Strings;

namespace REX.DM2008MRFVerifications
{
    /// <summary>
    /// The moment resisting frame check's extension: it reads the host's MRF beams, SLV combinations
    /// and ductility class into Data and owns the pages beams and settings (L1), columns (L2) and
    /// nodes (L3). The results page the node check turns to (L10) is not in this module.
    /// </summary>
    public class Extension : REXExtension
    {
        private ExtensionRobot m_ExtensionRobot;
        private SubControlBeamList m_CtrlBeams;
        private SubControlColumnSelection m_CtrlColumns;
        private SubControlNodesSelection m_CtrlNodes;

        public Extension(REXApplication App)
            : base(App)
        {
        }

        public Data Data { get; private set; }

        public SubControlBeamList CtrlBeams { get { return m_CtrlBeams; } }
        public SubControlColumnSelection CtrlColumns { get { return m_CtrlColumns; } }
        public SubControlNodesSelection CtrlNodes { get { return m_CtrlNodes; } }

        public override void OnCreate()
        {
            base.OnCreate();

            m_ExtensionRobot = new ExtensionRobot(this);
            Data = new Data(this);
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            m_CtrlBeams = new SubControlBeamList(this);
            m_CtrlColumns = new SubControlColumnSelection(this);
            m_CtrlNodes = new SubControlNodesSelection(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L1", "", Texts.Layout_Beams, 2, m_CtrlBeams, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L2", "", Texts.Layout_Columns, 2, m_CtrlColumns, null, 1));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L3", "", Texts.Layout_Nodes, 2, m_CtrlNodes, null, 2));
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            m_CtrlBeams.SetDialog();
            Layout.SelectLayout("L1");
        }

        /// <summary>The columns and nodes pages read the host when first shown.</summary>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            if (!Activate)
                return;
            if (LItem.Name == "L2")
                m_CtrlColumns.SetDialog();
            else if (LItem.Name == "L3")
                m_CtrlNodes.SetDialog();
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            return m_ExtensionRobot.OnCanClose(Type);
        }

        public override string OnGetText(string Name)
        {
            return Texts.ResourceManager.GetString(Name);
        }

        public override REXData GetData()
        {
            return Data;
        }
    }
}
