using Autodesk.REX.Framework;
using REX.Common;
using REX.DM2008EccentricBracings;
using REX.NTC2008QCalculator.Resources.Dialogs;
using REX.NTC2008QCalculator.Resources.Strings;
using RobotOM;

namespace REX.NTC2008QCalculator
{
    /// <summary>
    /// The q calculator's extension: it owns the data and the three tabs (reinforced concrete,
    /// steel, masonry). Each tab saves its q into Data.Qx/Qy/Qz; on OK they go to the project, and
    /// the framework keeps Data.
    /// </summary>
    public class Extension : REXExtension
    {
        private SubControlRC m_CtrlRC;
        private SubControlSteel m_CtrlSteel;
        private SubControlMasonry m_CtrlMasonry;

        public Extension(REXApplication App)
            : base(App)
        {
            // The tabs read Data from their constructors on, so it exists before them.
            Data = new Data(this);
        }

        public Data Data { get; private set; }

        public SubControlRC CtrlRC
        {
            get { return m_CtrlRC; }
        }

        public SubControlSteel CtrlSteel
        {
            get { return m_CtrlSteel; }
        }

        public SubControlMasonry CtrlMasonry
        {
            get { return m_CtrlMasonry; }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            m_CtrlRC = new SubControlRC(this);
            m_CtrlSteel = new SubControlSteel(this);
            m_CtrlMasonry = new SubControlMasonry(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "RC", "", Texts.Layout_RC, 2, m_CtrlRC, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Steel", "", Texts.Layout_Steel, 2, m_CtrlSteel, null, 1));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Masonry", "", Texts.Layout_Masonry, 2, m_CtrlMasonry, null, 2));
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            m_CtrlRC.SetDialog();
            m_CtrlSteel.SetDialog();
            m_CtrlMasonry.SetDialog();

            Layout.SelectLayout("RC");
        }

        public override void OnSetData()
        {
            base.OnSetData();

            m_CtrlRC.SetData();
            m_CtrlSteel.SetData();
            m_CtrlMasonry.SetData();
        }

        /// <summary>
        /// On OK the saved factors go to the project (schema "NTC2008QCalculator"), where the
        /// eccentric bracing checks read q.
        /// </summary>
        public override bool OnCanClose(REXCanCloseType Type)
        {
            if (Type == REXCanCloseType.OK)
            {
                QCalculatorSchema schema = new QCalculatorSchema((RobotApplication)Robot.RobotApplication);
                schema.SaveParameterDefinitionDefaultValue("Qx", Data.Qx);
                schema.SaveParameterDefinitionDefaultValue("Qy", Data.Qy);
                schema.SaveParameterDefinitionDefaultValue("Qz", Data.Qz);
            }
            return true;
        }

        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;

            return Texts.ResourceManager.GetString(Name);
        }

        public override REXData GetData()
        {
            return Data;
        }
    }
}
