using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalFunctions;
using REX.Common;
using REX.DM2008EccentricBracings.Main.Robot;
using REX.DM2008EccentricBracings.Resources.Dialogs;
using REX.DM2008EccentricBracings.Resources.Strings;
using ROHTMLLib;
using RobotOM;

namespace REX.DM2008EccentricBracings
{
    /// <summary>
    /// The eccentric bracing check's extension: it reads the host's links, SLV combinations, ductility
    /// class and behaviour factors into Data and owns the pages links and settings (L1), links check
    /// (L2), members selection (L3) and members check (L4).
    /// </summary>
    public class Extension : REXExtension
    {
        private ExtensionRobot m_ExtensionRobot;
        private SubControlLinksSelection m_CtrlLinks;
        private SubControlLinksVerifications m_CtrlLinksVerifications;
        private SubControlMembersSelection m_CtrlMembers;
        private SubControlMembersVerifications m_CtrlMembersVerifications;

        public Extension(REXApplication App)
            : base(App)
        {
        }

        public Data Data { get; private set; }

        public SubControlLinksSelection CtrlLinks { get { return m_CtrlLinks; } }
        internal SubControlLinksVerifications CtrlLinksVerifications { get { return m_CtrlLinksVerifications; } }
        public SubControlMembersSelection CtrlMembers { get { return m_CtrlMembers; } }
        public SubControlMembersVerifications CtrlMembersVerifications { get { return m_CtrlMembersVerifications; } }

        public override void OnCreate()
        {
            base.OnCreate();

            m_ExtensionRobot = new ExtensionRobot(this);
            Data = new Data(this);
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            m_CtrlLinks = new SubControlLinksSelection(this);
            m_CtrlLinksVerifications = new SubControlLinksVerifications(this);
            m_CtrlMembers = new SubControlMembersSelection(this);
            m_CtrlMembersVerifications = new SubControlMembersVerifications(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L1", "", Texts.Layout_LinksSelection, 2, m_CtrlLinks, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L2", "", Texts.Layout_LinksVerifications, 2, m_CtrlLinksVerifications, null, 1));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L3", "", Texts.Layout_MembersSelection, 2, m_CtrlMembers, null, 2));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L4", "", Texts.Layout_MembersVerifications, 2, m_CtrlMembersVerifications, null, 3));
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            m_CtrlLinks.SetDialog();
            Layout.SelectLayout("L1");
        }

        /// <summary>The members pages read the host when shown.</summary>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);
            if (!Activate)
                return;
            if (LItem.Name == "L3")
                m_CtrlMembers.SetDialog();
            else if (LItem.Name == "L4")
                m_CtrlMembersVerifications.SetDialog();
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
            m_CtrlMembers.SetDialog();
            m_CtrlMembersVerifications.SetDialog();
            m_CtrlLinks.CreateNotes(Doc);
            m_CtrlLinksVerifications.CreateNotes(Doc);
            m_CtrlMembers.CreateNotes(Doc);
            m_CtrlMembersVerifications.CreateNotes(Doc);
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
