/*
 * Lets the user pick a section profile and a material from two drop-down lists and writes the
 * choice into a SectionParams object owned by the caller. The caller fills the section list, then
 * calls SetLayout with the shared section and a callback, then SetDialog to select the stored
 * names. Picking a section looks the name up in the Revit family sections, copies name, family,
 * shape and dimensions into the shared object, then invokes the callback. Picking a material only
 * updates the material name. SetData copies both current selections back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnColumnB.Resources.Dialogs.Revit
{
    using REXMF = REXMainForm;
    using REXUC = REXExtensionControl;
    using RT = REX.Common.Robot.Tools;
    using TT = REX.DSteelConnColumnB.Resources.Strings.Texts;

    public partial class UserCtrlProfile : REXUC
    {
        #region VARIABLES & OBJECTS
        REX.Common.Robot.Tools.SectionParams m_section;
        public delegate void SectionChangedDelegate();
        /// <summary>
        /// Invoked after every section pick, so the caller can react to changed dimensions.
        /// </summary>
        SectionChangedDelegate m_setSection;
        #endregion //#region VARIABLES & OBJECTS

        #region CONSTRUCTORS & DESTRUCTOR
        public UserCtrlProfile()
        {
            base.ThisExtension = ThisMainExtension;

            InitializeComponent();

            materialLabel.Text = TT.LBL_Material;
            sectionlabel.Text = TT.LBL_Profile;
            
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the controls and label texts are set before
        /// the given extension replaces the base one.
        /// </summary>
        public UserCtrlProfile(REX.Common.REXExtension Ext) : this()
        {
            base.ThisExtension = Ext;
        }
        #endregion //#region CONSTRUCTORS & DESTRUCTOR


        #region USEFUL PROPERTIES
        internal Extension ThisMainExtension { get { return (Extension)base.ThisExtension; } }
        #endregion //#region USEFUL PROPERTIES

        internal ComboBox SectionCombo { get { return sectionCombo; } }
        internal ComboBox MaterialCombo { get { return materialCombo; } }

        internal void sectionCombo_AddItem(string item)
        {
            if (item == null) return;
            // The handler is detached while items are added so its Revit lookup and callback
            // cannot run during filling.
            sectionCombo.SelectedIndexChanged -= sectionCombo_SelectedIndexChanged;
            // An item already in the list is not added a second time.
            if (sectionCombo.Items.IndexOf(item) < 0) sectionCombo.Items.Add(item);
            sectionCombo.SelectedIndexChanged += sectionCombo_SelectedIndexChanged;
        }

        internal void sectionCombo_AddRange(string[] items)
        {
            if (items == null || items.Length == 0) return;
            sectionCombo.SelectedIndexChanged -= sectionCombo_SelectedIndexChanged;
            // Adds every given item as is, without checking for entries already present.
            sectionCombo.Items.AddRange(items);
            sectionCombo.SelectedIndexChanged += sectionCombo_SelectedIndexChanged;
        }

        internal void materialCombo_SelectItem(string item)
        {
            if (item == null) return;
            int index = materialCombo.Items.IndexOf(item);
            // A name not in the list falls back to the first entry.
            if (index < 0) index = 0;
            materialCombo.SelectedIndex = index;
        }

        internal void materialCombo_AddAndSelectItem(string item)
        {
            if (item == null) return;
            int index = materialCombo.Items.IndexOf(item);
            if (index < 0) 
                index = materialCombo.Items.Add(item);
            
            // Setting the index raises materialCombo_SelectedIndexChanged when it changes, which
            // writes the material back into the section.
            materialCombo.SelectedIndex = index;
        }
        
        internal void sectionCombo_SelectItem(string item)
        {
            if (item == null) return;
            int index = sectionCombo.Items.IndexOf(item);
            if (index < 0) index = 0;
            // Setting the index raises sectionCombo_SelectedIndexChanged when it changes, which
            // reloads the section dimensions and calls the callback.
            sectionCombo.SelectedIndex = index;
        }
        
        #region LAYOUT & DATA

        /// <summary>
        /// The section is edited in place, so the caller sees every change without calling SetData.
        /// </summary>
        public void SetLayout(REX.Common.Robot.Tools.SectionParams section, SectionChangedDelegate setSection)
        {
            this.m_section = section;
            this.m_setSection = setSection;
        }


        public void SetDialog()
        {

            // Selection happens only when the list has items; without a stored section the first
            // entry is chosen.
            if (this.SectionCombo.Items.Count > 0)
            {
                if (m_section != null)
                    this.sectionCombo_SelectItem(m_section.name);
                else 
                    this.SectionCombo.SelectedIndex = 0;
            }
            // The stored material is added to the list if missing, so it can always be shown.
            if (m_section != null)
                this.materialCombo_AddAndSelectItem(m_section.materialName);

        }

        /// <summary>
        /// Does nothing when no section was given to SetLayout; empty selections leave the stored
        /// names unchanged.
        /// </summary>
        public void SetData()
        {
            if (m_section != null)
            {
                if (this.materialCombo.SelectedItem != null) m_section.materialName = this.materialCombo.SelectedItem.ToString();
                if (this.sectionCombo.SelectedItem != null) m_section.name = this.sectionCombo.SelectedItem.ToString();
            }
            



        }

        

        #endregion //#region LAYOUT & DATA

        #region EVENTS
        private void sectionCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means the selection was cleared, so there is nothing to look up.
            if (this.sectionCombo.SelectedIndex < 0) return;

            if (this.m_section != null)
            {

                // The displayed name is the key for finding the family section in the Revit data.
                REX.ContentGenerator.Families.REXFamilyType_DBSection familyType = this.ThisMainExtension.RevitFactory.RevitData.GetFamilySection(this.sectionCombo.SelectedItem.ToString());

                if (familyType != null)
                {

                    this.m_section.name = familyType.Parameters.GetName();
                    this.m_section.familyName = familyType.FamilyName;
                    this.m_section.shapeType = familyType.Parameters.Description.SHAPE_TYPE;
                    this.m_section.type = familyType.Parameters.Description.SHAPE_TYPE;
                    if (this.ThisMainExtension.RevitFactory.RevitData.IsISection(familyType.Parameters.Description.SHAPE_TYPE))
                    {
                        this.m_section.Dimens.b = familyType.Parameters.Dimensions.B;
                        this.m_section.Dimens.h = familyType.Parameters.Dimensions.H;
                    }
                    else if (this.ThisMainExtension.RevitFactory.RevitData.IsLSection(familyType.Parameters.Description.SHAPE_TYPE))
                    {
                        this.m_section.Dimens.bf = familyType.Parameters.Dimensions.VPY;
                        this.m_section.Dimens.bf2 = familyType.Parameters.Dimensions.VY;
                        this.m_section.Dimens.b = m_section.Dimens.bf + m_section.Dimens.bf2;
                        this.m_section.Dimens.hadd = familyType.Parameters.Dimensions.VPZ;
                        this.m_section.Dimens.hadd2 = familyType.Parameters.Dimensions.VZ;
                        this.m_section.Dimens.h = m_section.Dimens.hadd + m_section.Dimens.hadd2;
                    }
                    // Web and flange thickness are copied for every section found, whatever its
                    // shape.
                    this.m_section.Dimens.tw = familyType.Parameters.Dimensions.EA;
                    this.m_section.Dimens.tf = familyType.Parameters.Dimensions.ES;
                }


            }


            // The callback runs even when no section is stored or the lookup found nothing.
            if (m_setSection != null) m_setSection();
        }

        private void materialCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.materialCombo.SelectedIndex < 0) return;
            if (this.m_section != null)
            {
                // Only the material name changes; dimensions and the callback are untouched.
                this.m_section.materialName = this.materialCombo.SelectedItem.ToString();
            }
        }

        #endregion //#region EVENTS
    }
}
