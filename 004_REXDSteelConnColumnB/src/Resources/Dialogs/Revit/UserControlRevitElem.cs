/*
 * Shows the family name, type name and material of the connection's column in three read-only text
 * boxes. The constructor records which element the control is for and takes the extension's DFM.
 * SetDialog must then run once the extension's data exists: it reads that data, registers the
 * boxes as unitless, and fills them. Only MAIN fills the boxes; SECOND leaves them empty. SetData
 * writes nothing back.
 */
using System.Windows.Forms;

using REX.Common;
using REX.Common.Robot;
using REX.Controls.Forms;
using REX.Common.Engine.Controls;
using TP = REX.DSteelConnColumnB.Resources.Strings.Texts;
using TA = REX.DSteelConnColumnB.Resources.Strings.Texts;
using TT = REX.DSteelConnColumnB.Resources.Strings.Texts;

namespace REX.DSteelConnColumnB.Resources.Dialogs.Revit
{
    #region USEFUL DECLARATIONS
    using REXMF = REXMainForm;
    using REXUC = REXExtensionControl;
    using Autodesk.REX.Framework;
    using Controls.Common;
    #endregion //#region USEFUL DECLARATIONS

    public partial class UserControlRevitElem : REXUC
    {
        /// <summary>
        /// Selects which element the control shows; only MAIN is filled in by SetDialog.
        /// </summary>
        public enum ElemType { MAIN, SECOND };

        #region VARIABLES & OBJECTS
        Data m_Data;
        REX.Common.REXDFM m_Dfm;
        ElemType m_elemType;
        #endregion //#region VARIABLES & OBJECTS

        #region CONSTRUCTORS & DESTRUCTOR
        public UserControlRevitElem(REX.Common.REXExtension Ext, ElemType elemType) : base(Ext)
        {
            this.m_elemType = elemType;
            InitializeComponent();
            // Taken after InitializeComponent so the text boxes already exist when SetDialog
            // registers them with this DFM.
            this.m_Dfm = base.ThisExtension.DFM;
        }
        #endregion //#region CONSTRUCTORS & DESTRUCTOR

        #region LAYOUT & DATA

        public void SetLayout()
        {
            REXTools.UpdateUnitName((Extension)base.ThisExtension, this);
        }

        /// <summary>
        /// Takes the data from the extension at call time rather than in the constructor, so it
        /// picks up the data current when the dialog is shown.
        /// </summary>
        public void SetDialog()
        {
            this.m_Data = ((Extension)base.ThisExtension).ThisData;
            m_Dfm.AddUnitObject(familyEdit, EUnitType.FT_NONE, 1);
            m_Dfm.AddUnitObject(typeEdit, EUnitType.FT_NONE, 1);
            m_Dfm.AddUnitObject(materialEdit, EUnitType.FT_NONE, 1);

            switch(this.m_elemType)
            {

                case ElemType.MAIN:
                    m_Dfm.SetDataText(familyEdit, m_Data.Column.familyName);
                    m_Dfm.SetDataText(typeEdit, m_Data.Column.name);
                    // An empty material name is displayed as "default".
                    m_Dfm.SetDataText(materialEdit, m_Data.Column.materialName.Length > 0? m_Data.Column.materialName : "default");
                break;
               
            }
        }


        public void SetData()
        {

        }
        #endregion //#region LAYOUT & DATA

    }
}
