/*
 * A Revit element panel. The constructor stores whether it stands for the MAIN or SECOND element,
 * builds the designer controls and caches the extension's DFM. SetLayout refreshes the unit names
 * on its controls, and SetDialog takes the shared Data from the owning extension, which must be an
 * Extension or the Data access fails.
 */
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Geometry;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs.Revit
{
    public partial class UserControlRevitElem : REXExtensionControl
    {
        #region members
        private Data m_Data;
        private REXDFM m_Dfm;
        #endregion

        #region ElemType
        public enum ElemType
        {
            MAIN,
            SECOND
        }
        #endregion

        #region constructors
        public UserControlRevitElem(REXExtension Ext, ElemType elemType) : base(Ext)
        {
            m_elemType = elemType;
            InitializeComponent();
            // Read after the base constructor has taken Ext, so ThisExtension is already set here.
            m_Dfm = base.ThisExtension.DFM;
        }
        #endregion

        #region operations
        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
        }

        public void SetDialog()
        {
            m_Data = (ThisExtension as Extension).Data;
        }

        public void SetData()
        {
        }
       
        #endregion

        #region members
        private ElemType m_elemType;
        #endregion
    }
}
