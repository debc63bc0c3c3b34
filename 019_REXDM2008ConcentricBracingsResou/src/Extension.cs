using System.Windows.Forms;
using DM2008Steel.DM2008GlobalFunctions;
using REX.Common;
using REX.DM2008ConcentricBracings.Resources.Dialogs;
using REX.DM2008ConcentricBracings.Resources.Strings;
using ROHTMLLib;
using RobotOM;

namespace REX.DM2008ConcentricBracings
{
    /// <summary>
    /// The concentric bracing check's extension: it reads the host's concentric bracing frames, SLV
    /// combinations and storeys into Data and owns the pages columns (L1) and bracings and storeys
    /// check (L3: a storeys-only check turns to it, where the storeys' result shows; the bracing
    /// selection page between them is not in this module).
    /// </summary>
    public class Extension : REXExtension
    {
        private SubControlColumnSelection m_CtrlColumns;
        private SubControlBracingVerifications m_CtrlBracings;

        public Extension(REXApplication App)
            : base(App)
        {
        }

        public Data Data { get; private set; }

        public SubControlColumnSelection CtrlColumns { get { return m_CtrlColumns; } }
        public SubControlBracingVerifications CtrlBracings { get { return m_CtrlBracings; } }

        public override void OnCreate()
        {
            base.OnCreate();

            Data = new Data(this);
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            m_CtrlColumns = new SubControlColumnSelection(this);
            m_CtrlBracings = new SubControlBracingVerifications(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L1", "", Texts.Layout_Columns, 2, m_CtrlColumns, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L3", "", Texts.Layout_Bracings, 2, m_CtrlBracings, null, 1));
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            m_CtrlColumns.SetDialog();
            Layout.SelectLayout("L1");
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
            m_CtrlColumns.CreateNotes(Doc);
            m_CtrlBracings.CreateNotes(Doc);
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
