/*
 * A Robot member panel for a COLUMN or BEAM. The constructor records the kind and builds the
 * controls. SetLayout refreshes unit names. SetDialog reads the shared Data and fills the material
 * list from the extension's RobotFactory. ThisExtension must be an Extension, or the casts here
 * fail.
 */
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Geometry;
using REX.Controls.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs.Robot
{
    public partial class UserControlRobotElem : REXExtensionControl
    {
        #region members
        private Data m_Data;
        #endregion

        #region ElemType
        public enum ElemType
        {
            COLUMN,
            BEAM
        }
        #endregion

        #region constructors
        public UserControlRobotElem(REX.Common.REXExtension Ext, ElemType elemType) : base(Ext)
        {
            m_elemType = elemType;
            InitializeComponent();
        }
        #endregion

        #region operations
        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
        }

        public void SetDialog()
        {
            Extension ext = this.ThisExtension as Extension;
            m_Data = ext.Data;

            // Clearing first means each SetDialog call replaces the list instead of appending a
            // second copy of every material.
            this.materialCombo.Items.Clear();
            this.materialCombo.Items.AddRange(ext.RobotFactory.AvailableMaterials);
        }

        public void SetData()
        {

        }

        private void sectionButton_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region members

        private ElemType m_elemType;
        #endregion
    }
}
