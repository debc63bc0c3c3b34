/*
 * A WinForms control that builds and edits a list of steel bars, each with a DM2008 element type.
 * The list is shown in a grid, kept in data.steelElementList and written back to the structural
 * model through SaveToRobot. Bars can come from a typed bar selection, a bar group, or every bar
 * with a chosen section label. The constructor builds the controls and fills the grid. SetData
 * rebuilds the list from the model, and the Add, Modify, Delete and Delete All handlers change it.
 * Each of those four handlers disables the buttons while it runs and clears the
 * BarSelectionStringsUpdated and BarGroupsCountUpdated flags. Grid rows are kept in the same order
 * as the list, because ModifyElements uses one index for both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.DM2008SteelMembersDefinition.Resources.Strings;
using System.Drawing;
using DM2008Steel;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008BarMessageManager;
using RobotOM;
using REX.Controls.Forms;
using ROHTMLLib;

namespace REX.DM2008SteelMembersDefinition.Resources.Dialogs
{
	public class SubControlMembersDefinition : REXExtensionControl
	{
        #region Data members
        
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;

        // Custom controls
        private Button buttonDelete;
        private GroupBox groupBoxSteelMembers;
        private DataGridView dataGridViewSteelMembers;
        private Button buttonDeleteAll;
        private REXEditBox rexEditBoxSelection;
        private Button buttonAdd;
        /// <summary>
        /// Its items depend on the frame type combo. The pair of selected indexes is turned into an
        /// element type by GetCurrentElementType.
        /// </summary>
        private ComboBox comboBoxDM2008ElementType;
        private RadioButton radioButtonBarSelection;
        private RadioButton radioButtonGroupSelection;
        private ComboBox comboBoxGroups;
        /// <summary>
        /// Its item order (CONC, ECC, MRF at indexes 0, 1, 2) is set in
        /// InitializeComboBoxFramesTypes, and the index branches elsewhere in the class depend on
        /// it.
        /// </summary>
        private ComboBox comboBoxDM2008FrameType;
        private Button buttonModify;
        /// <summary>
        /// Holds all the input controls: the three selection sources, the two type combos, and the
        /// Add and Modify buttons.
        /// </summary>
        private GroupBox groupBoxSeismicMembers;
        private Label label3;
        private Label label2;
        private Label label1;
        private ComboBox comboBoxSections;
        private RadioButton radioButtonSection;
        #endregion
		
        #region Public interface

        /// <summary>
        /// InitializeComponent must run first, because InitializeControls uses the controls that
        /// the designer code creates.
        /// </summary>
        public SubControlMembersDefinition(REXExtension Ext) : base(Ext)
		{
			InitializeComponent();
			InitializeControls();
		}

        /// <summary>
        /// A cast, so it throws InvalidCastException if the hosting extension is not an Extension.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        /// <summary>
        /// Reloads everything from the current model. It clears the grid rows but keeps the
        /// columns, which are added once in InitializeControls. It replaces the element list, then
        /// refills the grid and both combos, since groups and section labels may have changed.
        /// </summary>
        public void SetData()
        {
            Data data = ThisMainExtension.Data;

            // Shows the model's current bar selection in the selection box.
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
            dataGridViewSteelMembers.Rows.Clear();

            IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(ThisExtension.GetWindowForParent());

            // The new list is built from the model and reports through the progress window shown
            // just before.
            data.steelElementList = new SteelElementList(data.robotApp, progress);

            // The grid has to be refilled after the list is replaced; InitializeDataGridView also
            // drops bars with invalid sections from the new list.
            InitializeDataGridView();
            InitializeComboBoxGroups();
            InitializeComboBoxSections();
            UpdateGUISelectionState();
        }

        #endregion
        #region Private functions

        /// <summary>
        /// One-time setup called from the constructor. It requires data.steelElementList to exist
        /// already, because InitializeDataGridView reads its Count.
        /// </summary>
        private void InitializeControls()
        {
            AddDataGridViewColumns();

            Data data = ThisMainExtension.Data;

            //Set bar selection strings
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();

            // Frame types are filled before element types, because InitializeComboBoxElementTypes
            // reads the frame combo's SelectedIndex.
            InitializeComboBoxFramesTypes();
            InitializeComboBoxElementTypes();
            InitializeComboBoxGroups();
            InitializeComboBoxSections();
            UpdateGUISelectionState();

            // Changing Checked raises CheckedChanged, which runs UpdateGUISelectionState again so
            // that bar mode is the one enabled.
            radioButtonBarSelection.Checked = true;

            InitializeDataGridView();
        }

        /// <summary>
        /// After Items.Clear the selected index is -1, so setting it to 0 always raises
        /// SelectedIndexChanged, and that rebuilds the element type list.
        /// </summary>
        private void InitializeComboBoxFramesTypes()
        {
            comboBoxDM2008FrameType.Items.Clear();
            comboBoxDM2008FrameType.Items.Add(Texts.Item_CONC);
            comboBoxDM2008FrameType.Items.Add(Texts.Item_ECC);
            comboBoxDM2008FrameType.Items.Add(Texts.Item_MRF);
            comboBoxDM2008FrameType.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists bar section labels that pass IsAValidSection. The Section mode of Add and Modify
        /// matches bars against these names.
        /// </summary>
        private void InitializeComboBoxSections()
        {
            comboBoxSections.Items.Clear();
            IRobotCollection labels = ThisMainExtension.Data.robotApp.Project.Structure.Labels.GetMany(IRobotLabelType.I_LT_BAR_SECTION);
            IRobotLabel label = null;
            // Model collections are indexed from 1 to Count inclusive.
            for (int i = 1; i <= labels.Count; i++)
            {
                label = (IRobotLabel)labels.Get(i);
                if (ControlFunctions.IsAValidSection(label))
                    comboBoxSections.Items.Add(label.Name);
            }
            // When no label is valid, nothing is selected, and UpdateGUISelectionState then
            // disables the section radio button.
            if (comboBoxSections.Items.Count > 0)
                comboBoxSections.SelectedIndex = 0;
        }

        /// <summary>
        /// The item order in each branch must match GetCurrentElementType. For example, frame index
        /// 1 with element index 3 maps back to DM2008steelColumnECCSecondary.
        /// </summary>
        private void InitializeComboBoxElementTypes()
        {
            comboBoxDM2008ElementType.Items.Clear();
            // Index 2 gives three MRF items and index 0 gives six CONC items. Any other index,
            // including -1, falls through to the five ECC items.
            if (comboBoxDM2008FrameType.SelectedIndex == 2)
            {
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBeamMRFPrimary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBeamMRFSecondary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelColumnMRFPrimary));

            }
            else if (comboBoxDM2008FrameType.SelectedIndex == 0)
            {
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBeamCONCPrimary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBeamCONCSecondary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelColumnCONCPrimary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBarhCONCPrimary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBarvCONCPrimary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBracing));
            }
            else
            {
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBeamECCPrimary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBeamECCSecondary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelColumnECCPrimary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelColumnECCSecondary));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(DM2008SteelElementType.DM2008steelBracketingECC));
            }

            // Every branch adds at least three items, so index 0 always exists.
            comboBoxDM2008ElementType.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the group combo with the names of bar groups, taken by 1-based index up to
        /// GetCount.
        /// </summary>
        private void InitializeComboBoxGroups()
        {
            comboBoxGroups.Items.Clear();
            RobotGroupServer groups = ThisMainExtension.Data.robotApp.Project.Structure.Groups;
            int idx = groups.GetCount(IRobotObjectType.I_OT_BAR);
            RobotGroup group = null;
            for (int i = 1; i <= idx; i++)
            {
                group = groups.Get(IRobotObjectType.I_OT_BAR, i);
                comboBoxGroups.Items.Add(group.Name);
            }
            if (idx > 0)
                comboBoxGroups.SelectedIndex = 0;

            // Disables group mode and falls back to bar selection when the model has no bar
            // groups.
            UpdateRadioButtonGroupsState();
        }

        /// <summary>
        /// Fills the grid from steelElementList and checks each distinct section name only once,
        /// caching the result in correctSectionName or incorrectSectionName. Example: for elements
        /// with sections A, A, B, B where B is invalid, the first A is checked and added, and the
        /// second A is added without a check. The first B is checked, recorded as invalid, queued
        /// for deletion and warned about. The second B is queued and warned about without another
        /// check.
        /// </summary>
        private void InitializeDataGridView()
        {
            // Autosize fill is turned on while rows are added and turned off at the end of the
            // method.
            DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewSteelMembers);
            Data data = ThisMainExtension.Data;
            
            BarMessageManager warningMessage = new BarMessageManager();
            List<string> correctSectionName = new List<string>();
            List<string> incorrectSectionName = new List<string>();
            List<int> barToDelete = new List<int>();

            SteelElement steelElement = null;
            // Bars are only collected here and removed after the loop, so the indexes used in this
            // loop stay valid.
            for (int i = 0; i < data.steelElementList.Count; i++)
            {
                steelElement = data.steelElementList[i];

                //Se la sezione non è già stata inserita, altrimenti aggiungo semplicemente l'elemento alla griglia
                if (!correctSectionName.Contains(steelElement.sectionName))
                {
                    //Se la sezione è già in una lista
                    if (incorrectSectionName.Contains(steelElement.sectionName))
                    {
                        barToDelete.Add(steelElement.elementNumber);
                        warningMessage.AddWarning(steelElement.elementNumber, BAR_MESSAGE_CODE.BAR_WARNING_DM2008_SECTION_NOT_VALID);
                        continue;
                    }

                    //Altrimenti controllo se è valida
                    if (ControlFunctions.IsAValidSection(data.robotApp, steelElement.sectionName))
                    {
                        AddSteelElementToDataGridView(steelElement);
                        correctSectionName.Add(steelElement.sectionName);
                    }
                    else
                    {
                        incorrectSectionName.Add(steelElement.sectionName);
                        barToDelete.Add(steelElement.elementNumber);
                        warningMessage.AddWarning(steelElement.elementNumber, BAR_MESSAGE_CODE.BAR_WARNING_DM2008_SECTION_NOT_VALID);
                        continue;
                    }
                }
                //Aggiunge l'elemento alla griglia
                else
                {
                    AddSteelElementToDataGridView(steelElement);
                }
            }

            // Removing the rejected bars leaves the list holding exactly the rows added to the
            // grid, in the same order. Saving then writes that reduced list to the model.
            data.steelElementList.RemoveElements(barToDelete);
            data.steelElementList.SaveToRobot();

            //Show message in case
            string completeMessages = warningMessage.ToString(data.robotApp);
            // BarMessageManager returns an empty string when no warning was added, so the box
            // appears only if some bar was rejected.
            if (completeMessages != "")
                MessageBox.Show(completeMessages, Texts.MessageBox_Caption_Warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewSteelMembers);
        }

        /// <summary>
        /// Asks the model directly for the bar group count instead of reading the combo's items.
        /// </summary>
        private void UpdateRadioButtonGroupsState()
        {
            if (ThisMainExtension.Data.robotApp.Project.Structure.Groups.GetCount(IRobotObjectType.I_OT_BAR) == 0)
            {
                radioButtonGroupSelection.Enabled = false;
                
                
                radioButtonBarSelection.Checked = true;
            }
            else
            {
                radioButtonGroupSelection.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the three selection modes consistent. A mode whose combo is empty is disabled, and
        /// if it was checked, bar selection takes over. An enabled combo always gets a valid
        /// SelectedIndex, so the SelectedItem casts in Add and Modify have a value. Only the input
        /// control of the checked mode stays enabled.
        /// </summary>
        private void UpdateGUISelectionState()
        {
            if (comboBoxGroups.Items.Count > 0)
            {
                radioButtonGroupSelection.Enabled = true;
                if (comboBoxGroups.SelectedIndex < 0 || comboBoxGroups.SelectedIndex >= comboBoxGroups.Items.Count)
                    comboBoxGroups.SelectedIndex = 0;
            }
            else
            {
                // Checking the bar radio here raises CheckedChanged, which runs this method again;
                // the nested call finishes before this one goes on.
                if (radioButtonGroupSelection.Checked)
                    radioButtonBarSelection.Checked = true;
                radioButtonGroupSelection.Enabled = false;
            }

            if (comboBoxSections.Items.Count > 0)
            {
                radioButtonSection.Enabled = true;
                if (comboBoxSections.SelectedIndex < 0 || comboBoxSections.SelectedIndex >= comboBoxSections.Items.Count)
                    comboBoxSections.SelectedIndex = 0;
            }
            else
            {
                if (radioButtonSection.Checked)
                    radioButtonBarSelection.Checked = true;
                radioButtonSection.Enabled = false;
            }

            // The final else is section mode, reached when neither the bar radio nor the group
            // radio is checked.
            if (radioButtonBarSelection.Checked)
            {
                rexEditBoxSelection.Enabled = true;
                comboBoxGroups.Enabled = false;
                comboBoxSections.Enabled = false;
            }
            else if (radioButtonGroupSelection.Checked)
            {
                comboBoxGroups.Enabled = true;
                rexEditBoxSelection.Enabled = false;
                comboBoxSections.Enabled = false;
            }
            else
            {
                comboBoxSections.Enabled = true;
                rexEditBoxSelection.Enabled = false;
                comboBoxGroups.Enabled = false;
            }           
        }

        /// <summary>
        /// Column indexes are fixed: 0 is the bar number (stored as int), 1 the element type text,
        /// 2 the section, 3 the material. The Delete, SelectionChanged, Modify and CreateNotes code
        /// read cells by these positions.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(this.dataGridViewSteelMembers);

            dataGridViewSteelMembers.Columns.Add(Texts.COLUMN_bar_number, Texts.COLUMN_bar_number);
            dataGridViewSteelMembers.Columns.Add(Texts.COLUMN_element_type, Texts.COLUMN_element_type);
            dataGridViewSteelMembers.Columns.Add(Texts.COLUMN_section, Texts.COLUMN_section);
            dataGridViewSteelMembers.Columns.Add(Texts.COLUMN_material, Texts.COLUMN_material);
           
            for (int i = 0; i < dataGridViewSteelMembers.Columns.Count; i++)
            {
                DataGridViewColumn column = dataGridViewSteelMembers.Columns[i];
                column.ReadOnly = true;
                // With sorting off, row order stays the order in which rows were added, which
                // matches the list order that ModifyElements relies on.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridFormatFunction.FormatColumns(column,false);
            }
        }

        /// <summary>
        /// Builds a new bar selection from whichever mode is checked, passes it to AddElements with
        /// the current element type, saves the list, and clears the change flags.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            EnableDisableButton(false);

            Data data = ThisMainExtension.Data;

            RobotOM.RobotSelection newSelection = data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            if (radioButtonBarSelection.Checked)
            {
                newSelection.FromText(rexEditBoxSelection.Text);
            }
            else if (radioButtonGroupSelection.Checked)
            {
                // The group is found by its displayed name; Find returns the index that Get then
                // uses.
                int index = data.robotApp.Project.Structure.Groups.Find(IRobotObjectType.I_OT_BAR, (string)comboBoxGroups.SelectedItem);
                RobotGroup group = data.robotApp.Project.Structure.Groups.Get(IRobotObjectType.I_OT_BAR, index);
                newSelection.FromText(group.SelList);
            }
            else {

                // Section mode scans every bar in the model and adds the number of each bar whose
                // section label name equals the chosen name.
                string sectionName = (string)comboBoxSections.SelectedItem;
                RobotBar bar = null;
                IRobotCollection bars = data.robotApp.Project.Structure.Bars.GetAll();
                for (int i = 1; i <= bars.Count; i++)
                {
                    bar = (RobotBar)bars.Get(i);
                    if (bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Name == sectionName )
                    {
                        newSelection.AddText(bar.Number.ToString());
                    }
                }
                
                
            }

            
            AddElements(newSelection, data);
            data.steelElementList.SaveToRobot();
            // These two flags are cleared after every change to the member list in this control.
            data.BarSelectionStringsUpdated = false;
            data.BarGroupsCountUpdated = false;

            EnableDisableButton(true);
        }

        /// <summary>
        /// Empties the list and the grid together, then saves the empty list to the model.
        /// </summary>
        private void buttonDeleteAll_Click(object sender, EventArgs e)
        {
            EnableDisableButton(false);

            Data data = ThisMainExtension.Data;
            data.BarSelectionStringsUpdated = false;
            data.BarGroupsCountUpdated = false;

            data.steelElementList.Clear();
            dataGridViewSteelMembers.Rows.Clear();
            data.steelElementList.SaveToRobot();

            EnableDisableButton(true);
        }

        /// <summary>
        /// Removes the selected rows and collects their bar numbers. Removing those bars from the
        /// list by number keeps the list aligned with the remaining rows.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            EnableDisableButton(false);

            var selectedRowsCollection = dataGridViewSteelMembers.SelectedRows;
            List<int> barToDelete = new List<int>();
            foreach (DataGridViewRow row in selectedRowsCollection)
            {
                dataGridViewSteelMembers.Rows.Remove(row);
                // Column 0 holds the int elementNumber written by AddSteelElementToDataGridView,
                // so the cast to int matches.
                barToDelete.Add((int)row.Cells[0].Value);
            }

            Data data = ThisMainExtension.Data;
            data.steelElementList.RemoveElements(barToDelete);
            data.steelElementList.SaveToRobot();
            data.BarSelectionStringsUpdated = false;
            data.BarGroupsCountUpdated = false;

            EnableDisableButton(true);
        }

        private void radioButtonBarSelection_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGUISelectionState();
        }

        private void radioButtonSection_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGUISelectionState();
        }

        private void radioButtonGroupSelection_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGUISelectionState();
        }

        private void comboBoxDM2008FrameType_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitializeComboBoxElementTypes();
        }

        /// <summary>
        /// Runs only while the grid has focus, so selection changes caused by code, such as adding
        /// rows, do not overwrite the selection box. It copies the selected rows' bar numbers into
        /// the selection text, so Modify in bar mode acts on those bars.
        /// </summary>
        private void dataGridViewSteelMembers_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewSteelMembers.Focused)
            {
                Data data = ThisMainExtension.Data;

                RobotOM.RobotSelection selection = data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (DataGridViewRow row in dataGridViewSteelMembers.SelectedRows)
                {
                    selection.AddText(row.Cells[0].Value.ToString());
                }
                rexEditBoxSelection.Text = selection.ToText();
            }
        }

        /// <summary>
        /// Builds the selection the same way as buttonAdd_Click, but ModifyElements only retypes
        /// bars already in the list and skips the rest without a message.
        /// </summary>
        private void buttonModify_Click(object sender, EventArgs e)
        {
            EnableDisableButton(false);

            Data data = ThisMainExtension.Data;

            RobotOM.RobotSelection selection = data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            if (radioButtonBarSelection.Checked)
            {
                selection.FromText(rexEditBoxSelection.Text);
            }
            else if (radioButtonGroupSelection.Checked)
            {
                int index = data.robotApp.Project.Structure.Groups.Find(IRobotObjectType.I_OT_BAR, (string)comboBoxGroups.SelectedItem);
                RobotGroup group = data.robotApp.Project.Structure.Groups.Get(IRobotObjectType.I_OT_BAR, index);
                selection.FromText(group.SelList);
            }
            else
            {

                string sectionName = (string)comboBoxSections.SelectedItem;
                RobotBar bar = null;
                IRobotCollection bars = data.robotApp.Project.Structure.Bars.GetAll();
                for (int i = 1; i <= bars.Count; i++)
                {
                    bar = (RobotBar)bars.Get(i);
                    if (bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Name == sectionName)
                    {
                        selection.AddText(bar.Number.ToString());
                    }
                }


            }

            ModifyElements(selection, data);
            data.BarSelectionStringsUpdated = false;
            data.BarGroupsCountUpdated = false;

            EnableDisableButton(true);
        }

        /// <summary>
        /// Bars found in data.secElementsList are refused by AddElements and listed in its warning.
        /// </summary>
        bool IsASecondaryElement(int barNumber)
        {
            Data data = ThisMainExtension.Data;
            return data.secElementsList.ElementAlreadyPresent(barNumber);
        }
        /// <summary>
        /// Turns the four action buttons off at the start of each handler and back on at its end.
        /// </summary>
        void EnableDisableButton(bool enabled)
        {
            buttonAdd.Enabled = enabled;
            buttonDelete.Enabled = enabled;
            buttonDeleteAll.Enabled = enabled;
            buttonModify.Enabled = enabled;
        }

        /// <summary>
        /// The cell order must match the columns added in AddDataGridViewColumns.
        /// </summary>
        private void AddSteelElementToDataGridView(SteelElement steelElement)
        {
            object[] row = new object[4];
            row[0] = steelElement.elementNumber;
            row[1] = ElementTypeFunctions.DM2008ElementTypeToGUIString(steelElement.dm2008ElementType) ;
            row[2] = steelElement.sectionName;
            row[3] = steelElement.materialName;

            dataGridViewSteelMembers.Rows.Add(row);
        }

        /// <summary>
        /// Sorts each selected bar into one of four outcomes. A bar in the secondary list is
        /// skipped and reported. A bar already in the list is skipped and reported. A new bar that
        /// is not a steel member is reported. Any other bar is added to both the grid and the list
        /// in the same step, which keeps their orders equal. The list is saved, and one combined
        /// warning is shown.
        /// </summary>
        private void AddElements(RobotOM.RobotSelection selection, Data data)
        {
            DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewSteelMembers);

            bool isASecondaryElement = false;
            bool isInSteelMembers = false;
            bool isNotASteelMember = false;
            RobotOM.RobotSelection SecondaryElements =
                data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            RobotOM.RobotSelection InSteelMembers =
                data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            RobotOM.RobotSelection NotASteelMember = 
                data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

            int barNumber = 1;
            for (int i = 0; i < selection.Count; i++)
            {
                // RobotSelection.Get is 1-based, hence i + 1.
                barNumber = selection.Get(i + 1);


                if (!IsASecondaryElement(barNumber))
                {
                    if (!data.steelElementList.AlreadyContainsBar(barNumber))
                    {
                        // The element type comes from the two combos at the moment of the click,
                        // so every bar added in one call gets the same type.
                        SteelElement newElement = new SteelElement(data.robotApp, selection.Get(i + 1), GetCurrentElementType());

                        if (newElement.isASteelMember)
                        {
                            AddSteelElementToDataGridView(newElement);
                            data.steelElementList.Add(newElement);
                        }
                        else
                        {
                            NotASteelMember.AddOne(barNumber);
                            isNotASteelMember = true;
                        }
                    }
                    else { 
                        isInSteelMembers = true;
                        InSteelMembers.AddOne(barNumber);
                    }

                }
                else { 
                    isASecondaryElement = true;
                    SecondaryElements.AddOne(barNumber);
                }

                
            }
            data.steelElementList.SaveToRobot();

            // Each reported category adds its label, the bar list as selection text, and a CRLF.
            // If only secondary bars were found, the message has just that one line.
            String completeMessage = "";
            if (isASecondaryElement)
            {
                completeMessage += Texts.MessageBox_Secondary_Elements + SecondaryElements.ToText() + "\r\n";
            }
            if (isInSteelMembers)
            {
                completeMessage += Texts.MessageBox_Elements_Already_Present + InSteelMembers.ToText() + "\r\n";
            }
            if (isNotASteelMember)
            {
                completeMessage += Texts.MessageBox_Elements_Not_Steel + NotASteelMember.ToText() + "\r\n";
            }
            if (completeMessage != "")
                MessageBox.Show(completeMessage, Texts.MessageBox_Warning_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewSteelMembers);
        }

        /// <summary>
        /// Turns the pair of selected indexes back into an element type, in the same order that
        /// InitializeComboBoxElementTypes uses. The last else in each branch covers the final item
        /// and any other index. For example, frame 0 with element 5 gives DM2008steelBracing, and
        /// frame 2 with element 2 gives DM2008steelColumnMRFPrimary. Any frame index other than 0
        /// or 1 is treated as MRF.
        /// </summary>
        private DM2008SteelElementType GetCurrentElementType()
        {
            if (comboBoxDM2008FrameType.SelectedIndex == 0)
            {
                if (comboBoxDM2008ElementType.SelectedIndex == 0)
                    return DM2008SteelElementType.DM2008steelBeamCONCPrimary;
                else if (comboBoxDM2008ElementType.SelectedIndex == 1)
                    return DM2008SteelElementType.DM2008steelBeamCONCSecondary;
                else if (comboBoxDM2008ElementType.SelectedIndex == 2)
                    return DM2008SteelElementType.DM2008steelColumnCONCPrimary;
                else if (comboBoxDM2008ElementType.SelectedIndex == 3)
                    return DM2008SteelElementType.DM2008steelBarhCONCPrimary;
                else if (comboBoxDM2008ElementType.SelectedIndex == 4)
                    return DM2008SteelElementType.DM2008steelBarvCONCPrimary;
                else
                    return DM2008SteelElementType.DM2008steelBracing;
            }
            else if (comboBoxDM2008FrameType.SelectedIndex == 1)
            {
                if (comboBoxDM2008ElementType.SelectedIndex == 0)
                    return DM2008SteelElementType.DM2008steelBeamECCPrimary;
                else if (comboBoxDM2008ElementType.SelectedIndex == 1)
                    return DM2008SteelElementType.DM2008steelBeamECCSecondary;
                else if (comboBoxDM2008ElementType.SelectedIndex == 2)
                    return DM2008SteelElementType.DM2008steelColumnECCPrimary;
                else if (comboBoxDM2008ElementType.SelectedIndex == 3)
                    return DM2008SteelElementType.DM2008steelColumnECCSecondary;
                else
                    return DM2008SteelElementType.DM2008steelBracketingECC;
            }
            else
            {
                if (comboBoxDM2008ElementType.SelectedIndex == 0)
                    return DM2008SteelElementType.DM2008steelBeamMRFPrimary;
                else if (comboBoxDM2008ElementType.SelectedIndex == 1)
                    return DM2008SteelElementType.DM2008steelBeamMRFSecondary;
                else
                    return DM2008SteelElementType.DM2008steelColumnMRFPrimary;
            }
        }

        /// <summary>
        /// Sets the chosen type on each selected bar that is already in the list. A negative index
        /// from GetSteelElementIndex means the bar is absent, and it is skipped. The same index
        /// addresses the grid row, which relies on rows following list order. Each changed element
        /// is saved on its own with dm2008RobotSchema, not through the list's SaveToRobot.
        /// </summary>
        private void ModifyElements(RobotOM.RobotSelection selection, Data data)
        {
            RobotOM.RobotSelection NotASteelMember =
                data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

            // Read once before the loop, so every bar in the selection gets the same type.
            DM2008SteelElementType selectedElementType = GetCurrentElementType();

            int barNumber = 1;
            int steelElementIndex = -1;
            for (int i = 0; i < selection.Count; i++)
            {
                barNumber = selection.Get(i + 1);
                steelElementIndex = data.steelElementList.GetSteelElementIndex(barNumber);
                if (steelElementIndex >= 0)
                {
                    SteelElement steelElement = data.steelElementList[steelElementIndex];
                    dataGridViewSteelMembers.Rows[steelElementIndex].Cells[1].Value = ElementTypeFunctions.DM2008ElementTypeToGUIString(selectedElementType);
                    steelElement.dm2008ElementType = selectedElementType;
                    steelElement.SaveToRobot(data.dm2008RobotSchema);
                }
            }
        }

         /// <summary>
         /// Copies the grid into a four-column HTML table added to poem after a line break. Table
         /// cells are 1-based, with headers in row 1. Three grid rows, for example, become table
         /// rows 2 to 4. Every cell value must be non-null for ToString, which holds when rows are
         /// added only through AddSteelElementToDataGridView.
         /// </summary>
         public IXHTMLTable CreateNotes(IXHTMLElement poem)
		{
            poem.AddLineBreak();
            IXHTMLTable table = poem.AddTable();
            table.Columns = 4;

            table.AddRow();
            table.get_Cell(1, 1).AddText(Resources.Strings.Texts.COLUMN_bar_number);
            table.get_Cell(1, 2).AddText(Resources.Strings.Texts.COLUMN_element_type);
            table.get_Cell(1, 3).AddText(Resources.Strings.Texts.COLUMN_section);
            table.get_Cell(1, 4).AddText(Resources.Strings.Texts.COLUMN_material);

            // Starts at 2 because row 1 holds the column headers.
            int row = 2;
            foreach (DataGridViewRow myRow in dataGridViewSteelMembers.Rows)
            {
                table.AddRow();
                table.get_Cell(row, 1).AddText(myRow.Cells[0].Value.ToString());
                table.get_Cell(row, 2).AddText(myRow.Cells[1].Value.ToString());
                table.get_Cell(row, 3).AddText(myRow.Cells[2].Value.ToString());
                table.get_Cell(row, 4).AddText(myRow.Cells[3].Value.ToString());
                row++;
            }

           
            table.AutoFormat((ROHTMLTableFormats)513);
            return table;
		}
		#endregion
		
		#region Component Designer generated code
        
		/// <summary> 
		/// Clean up any resources being used.
		///  <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The usual designer disposal: components are released only when disposing is true,
			// then the base control is disposed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlMembersDefinition));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.groupBoxSteelMembers = new System.Windows.Forms.GroupBox();
			this.dataGridViewSteelMembers = new System.Windows.Forms.DataGridView();
			this.buttonDeleteAll = new System.Windows.Forms.Button();
			this.rexEditBoxSelection = new REX.Controls.Forms.REXEditBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.comboBoxDM2008ElementType = new System.Windows.Forms.ComboBox();
			this.radioButtonBarSelection = new System.Windows.Forms.RadioButton();
			this.radioButtonGroupSelection = new System.Windows.Forms.RadioButton();
			this.comboBoxGroups = new System.Windows.Forms.ComboBox();
			this.comboBoxDM2008FrameType = new System.Windows.Forms.ComboBox();
			this.buttonModify = new System.Windows.Forms.Button();
			this.groupBoxSeismicMembers = new System.Windows.Forms.GroupBox();
			this.comboBoxSections = new System.Windows.Forms.ComboBox();
			this.radioButtonSection = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxSteelMembers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSteelMembers)).BeginInit();
			this.groupBoxSeismicMembers.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonDelete
			// 
			resources.ApplyResources(this.buttonDelete, "buttonDelete");
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// groupBoxSteelMembers
			// 
			this.groupBoxSteelMembers.Controls.Add(this.dataGridViewSteelMembers);
			this.groupBoxSteelMembers.Controls.Add(this.buttonDelete);
			this.groupBoxSteelMembers.Controls.Add(this.buttonDeleteAll);
			resources.ApplyResources(this.groupBoxSteelMembers, "groupBoxSteelMembers");
			this.groupBoxSteelMembers.Name = "groupBoxSteelMembers";
			this.groupBoxSteelMembers.TabStop = false;
			// 
			// dataGridViewSteelMembers
			// 
			this.dataGridViewSteelMembers.AllowUserToAddRows = false;
			this.dataGridViewSteelMembers.AllowUserToDeleteRows = false;
			this.dataGridViewSteelMembers.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewSteelMembers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewSteelMembers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewSteelMembers.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.dataGridViewSteelMembers, "dataGridViewSteelMembers");
			this.dataGridViewSteelMembers.Name = "dataGridViewSteelMembers";
			this.dataGridViewSteelMembers.RowHeadersVisible = false;
			this.dataGridViewSteelMembers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewSteelMembers.RowTemplate.Height = 24;
			this.dataGridViewSteelMembers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewSteelMembers.SelectionChanged += new System.EventHandler(this.dataGridViewSteelMembers_SelectionChanged);
			// 
			// buttonDeleteAll
			// 
			resources.ApplyResources(this.buttonDeleteAll, "buttonDeleteAll");
			this.buttonDeleteAll.Name = "buttonDeleteAll";
			this.buttonDeleteAll.UseVisualStyleBackColor = true;
			this.buttonDeleteAll.Click += new System.EventHandler(this.buttonDeleteAll_Click);
			// 
			// rexEditBoxSelection
			// 
			this.rexEditBoxSelection.BackColor = System.Drawing.SystemColors.Window;
			this.rexEditBoxSelection.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.rexEditBoxSelection.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.rexEditBoxSelection.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.rexEditBoxSelection.Complex = false;
			this.rexEditBoxSelection.ComplexSpaceSeparator = false;
			this.rexEditBoxSelection.ComplexUnitOnEnd = false;
			this.rexEditBoxSelection.CorrectValue = "";
			this.rexEditBoxSelection.DataType = REX.Controls.Common.EControlType.ControlNcrSelection;
			this.rexEditBoxSelection.Epsilon = 0D;
			this.rexEditBoxSelection.InvalidCharacters = "";
			resources.ApplyResources(this.rexEditBoxSelection, "rexEditBoxSelection");
			this.rexEditBoxSelection.MaxTokens = 0;
			this.rexEditBoxSelection.MinTokens = 0;
			this.rexEditBoxSelection.Name = "rexEditBoxSelection";
			this.rexEditBoxSelection.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableColorBackground;
			this.rexEditBoxSelection.OriginalTextOnEnter = false;
			this.rexEditBoxSelection.RangeMax = 0D;
			this.rexEditBoxSelection.RangeMin = 0D;
			this.rexEditBoxSelection.RememberCorrect = false;
			this.rexEditBoxSelection.RoundingFractional = REX.Controls.Common.EFractialRound.RoundOpt;
			this.rexEditBoxSelection.RoundingIncrement = 1.0E-08D;
			this.rexEditBoxSelection.Separator = ".";
			// 
			// buttonAdd
			// 
			resources.ApplyResources(this.buttonAdd, "buttonAdd");
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// comboBoxDM2008ElementType
			// 
			this.comboBoxDM2008ElementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDM2008ElementType.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxDM2008ElementType, "comboBoxDM2008ElementType");
			this.comboBoxDM2008ElementType.Name = "comboBoxDM2008ElementType";
			// 
			// radioButtonBarSelection
			// 
			resources.ApplyResources(this.radioButtonBarSelection, "radioButtonBarSelection");
			this.radioButtonBarSelection.Name = "radioButtonBarSelection";
			this.radioButtonBarSelection.TabStop = true;
			this.radioButtonBarSelection.UseVisualStyleBackColor = true;
			this.radioButtonBarSelection.CheckedChanged += new System.EventHandler(this.radioButtonBarSelection_CheckedChanged);
			// 
			// radioButtonGroupSelection
			// 
			resources.ApplyResources(this.radioButtonGroupSelection, "radioButtonGroupSelection");
			this.radioButtonGroupSelection.Name = "radioButtonGroupSelection";
			this.radioButtonGroupSelection.TabStop = true;
			this.radioButtonGroupSelection.UseVisualStyleBackColor = true;
			this.radioButtonGroupSelection.CheckedChanged += new System.EventHandler(this.radioButtonGroupSelection_CheckedChanged);
			// 
			// comboBoxGroups
			// 
			this.comboBoxGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroups.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxGroups, "comboBoxGroups");
			this.comboBoxGroups.Name = "comboBoxGroups";
			// 
			// comboBoxDM2008FrameType
			// 
			this.comboBoxDM2008FrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDM2008FrameType.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxDM2008FrameType, "comboBoxDM2008FrameType");
			this.comboBoxDM2008FrameType.Name = "comboBoxDM2008FrameType";
			this.comboBoxDM2008FrameType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDM2008FrameType_SelectedIndexChanged);
			// 
			// buttonModify
			// 
			resources.ApplyResources(this.buttonModify, "buttonModify");
			this.buttonModify.Name = "buttonModify";
			this.buttonModify.UseVisualStyleBackColor = true;
			this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
			// 
			// groupBoxSeismicMembers
			// 
			this.groupBoxSeismicMembers.Controls.Add(this.comboBoxSections);
			this.groupBoxSeismicMembers.Controls.Add(this.radioButtonSection);
			this.groupBoxSeismicMembers.Controls.Add(this.buttonModify);
			this.groupBoxSeismicMembers.Controls.Add(this.label3);
			this.groupBoxSeismicMembers.Controls.Add(this.label2);
			this.groupBoxSeismicMembers.Controls.Add(this.buttonAdd);
			this.groupBoxSeismicMembers.Controls.Add(this.label1);
			this.groupBoxSeismicMembers.Controls.Add(this.comboBoxDM2008ElementType);
			this.groupBoxSeismicMembers.Controls.Add(this.comboBoxDM2008FrameType);
			this.groupBoxSeismicMembers.Controls.Add(this.comboBoxGroups);
			this.groupBoxSeismicMembers.Controls.Add(this.radioButtonGroupSelection);
			this.groupBoxSeismicMembers.Controls.Add(this.radioButtonBarSelection);
			this.groupBoxSeismicMembers.Controls.Add(this.rexEditBoxSelection);
			resources.ApplyResources(this.groupBoxSeismicMembers, "groupBoxSeismicMembers");
			this.groupBoxSeismicMembers.Name = "groupBoxSeismicMembers";
			this.groupBoxSeismicMembers.TabStop = false;
			// 
			// comboBoxSections
			// 
			this.comboBoxSections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSections.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxSections, "comboBoxSections");
			this.comboBoxSections.Name = "comboBoxSections";
			// 
			// radioButtonSection
			// 
			resources.ApplyResources(this.radioButtonSection, "radioButtonSection");
			this.radioButtonSection.Name = "radioButtonSection";
			this.radioButtonSection.TabStop = true;
			this.radioButtonSection.UseVisualStyleBackColor = true;
			this.radioButtonSection.CheckedChanged += new System.EventHandler(this.radioButtonSection_CheckedChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// SubControlMembersDefinition
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxSteelMembers);
			this.Controls.Add(this.groupBoxSeismicMembers);
			this.Name = "SubControlMembersDefinition";
			this.groupBoxSteelMembers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSteelMembers)).EndInit();
			this.groupBoxSeismicMembers.ResumeLayout(false);
			this.groupBoxSeismicMembers.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
