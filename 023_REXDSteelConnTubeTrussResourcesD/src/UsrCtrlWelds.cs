/*
 * A weld panel whose constructor builds a picture box and a group of three edit boxes with index
 * labels. It exposes the same SetLayout, SetDialog and SetData calls as the other panels.
 */
namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    public partial class UsrCtrlWelds : REX.Common.REXExtensionControl
    {
        #region members
        private Data m_Data;
   
        private REX.Common.REXDFM m_dfm;
        #endregion

        #region constructors
        public UsrCtrlWelds(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public void SetLayout()
        {
        }

        public void SetDialog()
        {
        }

        public void SetData()
        {
        }
        #endregion
    }
}
