using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalFunctions;
using REX.Common;
using REX.DM2008MRFVerifications.Main.Robot;
using REX.DM2008MRFVerifications.Resources.Dialogs;
using REX.DM2008MRFVerifications.Resources.Strings;
using ROHTMLLib;
using RobotOM;

namespace REX.DM2008MRFVerifications
{
    /// <summary>
    /// The moment resisting frame check's extension: it reads the host's MRF beams, SLV combinations
    /// and ductility class into Data and owns the pages beams and settings (L1), columns (L2), nodes
    /// (L3) and the nodes results the node check turns to (L10).
    /// </summary>
    public class Extension : REXExtension
    {
        private ExtensionRobot m_ExtensionRobot;
        private SubControlBeamList m_CtrlBeams;
        private SubControlColumnSelection m_CtrlColumns;
        private SubControlNodesSelection m_CtrlNodes;
        private SubControlNodesResults m_CtrlNodesResults;

        public Extension(REXApplication App)
            : base(App)
        {
        }

        public Data Data { get; private set; }

        public SubControlBeamList CtrlBeams { get { return m_CtrlBeams; } }
        public SubControlColumnSelection CtrlColumns { get { return m_CtrlColumns; } }
        public SubControlNodesSelection CtrlNodes { get { return m_CtrlNodes; } }
        public SubControlNodesResults CtrlNodesResults { get { return m_CtrlNodesResults; } }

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
            m_CtrlNodesResults = new SubControlNodesResults(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L1", "", Texts.Layout_Beams, 2, m_CtrlBeams, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L2", "", Texts.Layout_Columns, 2, m_CtrlColumns, null, 1));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L3", "", Texts.Layout_Nodes, 2, m_CtrlNodes, null, 2));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L10", "", Texts.Layout_NodesResults, 2, m_CtrlNodesResults, null, 3));
            // The node check selects L10 itself: the results page reads the check whenever it is the one shown.
            Layout.Changed += (s, e) => { if (Layout.Current != null && Layout.Current.Name == "L10") m_CtrlNodesResults.SetDialog(); };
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

        /// <summary>
        /// The checks are for steel: a project of another kind (concrete, timber …) gets the module's
        /// refusal, and the module stops.
        /// </summary>
        public override bool OnInitialize()
        {
            string message = "";
            if (ControlFunctions.CheckProjectType(ref message, ((RobotApplication)Robot.RobotApplication).Project))
                return true;
            MessageBox.Show(message);
            return false;
        }

        /// <summary>
        /// The calculation notes: every page's notes in one report, with the project's file name and
        /// the date at its foot.
        /// </summary>
        public override bool OnCreateNotes(IXHTMLDocument Doc)
        {
            m_CtrlColumns.SetDialog();
            m_CtrlNodes.SetDialog();
            m_CtrlBeams.CreateNotes(Doc);
            m_CtrlColumns.CreateNotes(Doc);
            m_CtrlNodes.CreateNotes(Doc);
            NotesFunction.AddFileNameDate(Data.robotApp, Doc);
            return true;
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
