/*
 * Shows the eccentric bracing link bars in a two-column grid of element number and a checkbox for
 * the "OmegaEccActive" element parameter, which is stored in MyData.schema as the text of a bool.
 * Grid rows are built from MyData.eccentricBracingsLinks in list order, and the cell-change
 * handler relies on that order to map a row index back to its element. The selection edit box
 * mirrors the host application's bar selection, and the Apply button writes the standalone
 * checkbox value to every listed bar named in that selection. CreateNotes exports the grid's
 * displayed values as a report table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using DM2008Steel;
using DM2008GlobalFunctions = DM2008Steel.DM2008GlobalFunctions;
using DM2008SteelElement = DM2008Steel.DM2008SteelElement;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    public class SubControlEccentricBracingLinks : REXExtensionControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxLinks;
        private System.Windows.Forms.CheckBox checkBoxOmegaActive;
        private System.Windows.Forms.Button buttonApplyTo;
        private REX.Controls.Forms.REXEditBox rexEditBoxSelection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelOmegaActive;
        private DataGridView dataGridViewLinks;

        public SubControlEccentricBracingLinks(REXExtension Ext) : base(Ext)
        {
            // Order matters: the grid must exist before columns are added, and both columns must
            // exist before rows are added, because each row supplies exactly two values.
            InitializeComponent();
            this.AddDataGridViewColumns();
            this.AddDefiniedBracingsLinks();

            char omega = '\u03A9';
            groupBoxLinks.Text = omega.ToString() + " " + REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Verification;
            labelOmegaActive.Text = omega.ToString() + " " + REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_omega_active;

            Data MyData = ThisMainExtension.Data;
            // Starts the edit box with the bar selection current in the host application, as
            // selection text.
            rexEditBoxSelection.Text = MyData.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();
        }

        #region Data_properties
        /// <summary>
        /// Direct cast, so it throws InvalidCastException if the owning extension is not an
        /// Extension.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }
        #endregion

        /// <summary>
        /// Refreshes only the selection text; the grid and the links list are left unchanged.
        /// </summary>
        public void SetDialog()
        {
            Data MyData = ThisMainExtension.Data;

            rexEditBoxSelection.Text = MyData.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();
        }

        /// <summary>
        /// Recomputes the links list from MyData.steelElementList and then rebuilds the grid, so
        /// that grid row indices again match indices in the new list.
        /// </summary>
        public void SetData()
        {
            Data MyData = ThisMainExtension.Data;

            rexEditBoxSelection.Text = MyData.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();

            MyData.eccentricBracingsLinks = MyData.ParametersManager.GetCEccentricBracingsLinks(MyData.steelElementList);

            this.AddDefiniedBracingsLinks();
        }

        private void AddDataGridViewColumns()
        {
            DM2008GlobalFunctions.DataGridFormatFunction.FormatDataGridView(this.dataGridViewLinks);

            this.dataGridViewLinks.Columns.Add("ColumnElementNum", REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            
            DataGridViewCheckBoxColumn columnOmegaNetActive = new DataGridViewCheckBoxColumn();
            char omega = '\u03A9';
            columnOmegaNetActive.HeaderText = omega.ToString() + " " + REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_omega_active;
            columnOmegaNetActive.Name = "ColumnOmegaActive";
            this.dataGridViewLinks.Columns.Add(columnOmegaNetActive);

            for (int i = 0; i < this.dataGridViewLinks.Columns.Count; i++)
                DM2008GlobalFunctions.DataGridFormatFunction.FormatColumns(this.dataGridViewLinks.Columns[i], i == 1);
        }

        /// <summary>
        /// Rebuilds the grid from scratch: columns fill the width while rows are added, then
        /// autosizing is turned off so the widths stay fixed.
        /// </summary>
        private void AddDefiniedBracingsLinks()
        {
            DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewLinks);
            this.dataGridViewLinks.Rows.Clear();

            Data MyData = ThisMainExtension.Data;

            string omegaEccActive = "";
            bool omegaActive = true;

            foreach (DM2008SteelElement.SteelElement bar in MyData.eccentricBracingsLinks)
            {
                object[] rowData = new object[2];

                rowData[0] = bar.elementNumber.ToString();

                // The stored text must parse as a bool ("True" or "False", case-insensitive); any
                // other value makes Boolean.Parse throw a FormatException and stops the rebuild.
                MyData.schema.GetElementParameterValue(bar.uniqueID, "OmegaEccActive", ref omegaEccActive);
                omegaActive = Boolean.Parse(omegaEccActive);
                rowData[1] = omegaActive;

                this.dataGridViewLinks.Rows.Add(rowData);
            }

            DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewLinks);
        }

        private void ApplyParameterToElement(int barNumber)
        {
            Data MyData = ThisMainExtension.Data;

            // Commits any pending grid edit first, so a half-finished checkbox click is written
            // before this method overwrites the value.
            this.dataGridViewLinks.EndEdit();

            foreach (DM2008SteelElement.SteelElement bar in MyData.eccentricBracingsLinks)
            {
                // Every list entry with this number is updated, so duplicates each get the value;
                // numbers not in the list are ignored.
                if (bar.elementNumber == barNumber)
                {
                    MyData.schema.SetElementParameter(bar.uniqueID, "OmegaEccActive", this.checkBoxOmegaActive.Checked.ToString());

                    DataGridViewRow row = this.FindAssociatedRow(barNumber);
                    // Setting the cell raises CellValueChanged, which writes the same value to the
                    // schema a second time.
                    if (row != null)
                        row.Cells[1].Value = this.checkBoxOmegaActive.Checked;
                }
            }
        }

        /// <summary>
        /// Linear scan that parses column 0 of each row and returns the first row whose number
        /// matches, or null if none matches.
        /// </summary>
        private DataGridViewRow FindAssociatedRow(int barNumber)
        {
            foreach (DataGridViewRow row in this.dataGridViewLinks.Rows)
            {
                int value = int.Parse(row.Cells[0].Value.ToString());
                if (value == barNumber)
                    return row;
            }
            return null;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the loop runs, which blocks a second click from
            // starting a nested apply.
            this.buttonApplyTo.Enabled = false;

            RobotOM.RobotSelection sel = (RobotOM.RobotSelection)ThisMainExtension.Data.robotApp.Project.Structure.
               Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);
            sel.FromText(this.rexEditBoxSelection.Text);

            int nr = 0;
            for (int i = 0; i < sel.Count; i++)
            {
                // Selection items are 1-based, so a selection of three bars is read with Get(1),
                // Get(2) and Get(3).
                nr = sel.Get(i + 1);
                ApplyParameterToElement(nr);
            }

            this.buttonApplyTo.Enabled = true;
        }

        private void dataGridViewLinks_SelectionChanged(object sender, EventArgs e)
        {
            // Acts only when the grid has focus, so selection changes raised by Rows.Clear or by a
            // rebuild do not overwrite the edit box.
            if (this.dataGridViewLinks.Focused)
            {
                RobotOM.RobotSelection sel = (RobotOM.RobotSelection)ThisMainExtension.Data.robotApp.Project.Structure.
                                                   Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);

                foreach (DataGridViewRow row in this.dataGridViewLinks.Rows)
                {
                    if (row.Selected)
                        sel.AddText(row.Cells[0].Value.ToString());
                }
                this.rexEditBoxSelection.Text = sel.ToText();
            }
        }

        private void dataGridViewLinks_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the checkbox column maps to a stored parameter.
            if (e.ColumnIndex != 1)
                return;
            Data MyData = ThisMainExtension.Data;

            DataGridViewRow dataGridViewRow = this.dataGridViewLinks.Rows[e.RowIndex];
            int index = dataGridViewRow.Index;
            // The row index is used directly as a list index; this holds only while the grid
            // matches the list built by AddDefiniedBracingsLinks.
            DM2008SteelElement.SteelElement bracingElement = MyData.eccentricBracingsLinks[index];

            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dataGridViewRow.Cells[1];
            bool agreg = (bool)cell.Value;

            // Both branches store the bool as text, the same format that AddDefiniedBracingsLinks
            // parses back.
            if (agreg)
                MyData.schema.SetElementParameter(bracingElement.uniqueID, "OmegaEccActive", true.ToString());
            else
                MyData.schema.SetElementParameter(bracingElement.uniqueID, "OmegaEccActive", false.ToString());            
        }

        private void dataGridViewLinks_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            if (dataGridViewLinks.CurrentCell is DataGridViewCheckBoxCell)
            {
                // A checkbox edit would otherwise be committed only when the cell loses focus;
                // committing here makes CellValueChanged fire on each click.
                dataGridViewLinks.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        public ROHTMLLib.IXHTMLTable CreateNotes(ROHTMLLib.IXHTMLElement poem)
        {
            // Appends a title and a line break to the given element, then a two-column table;
            // table cells are addressed 1-based as [row, column].
            poem.AddText(REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Title_ECC_Links);
            poem.AddLineBreak();

            ROHTMLLib.IXHTMLTable innerTable;
            innerTable = poem.AddTable();
            innerTable.Columns = 2;

            innerTable.AddRow();
            innerTable[1, 1].AddText(REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            innerTable[1, 2].AddSymbol("W ");
            innerTable[1, 2].AddText(REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_omega_active);

            // Row 1 holds the headers, so data rows start at 2.
            int rowIndex = 2;
            foreach (DataGridViewRow row in this.dataGridViewLinks.Rows)
            {
                innerTable.AddRow();

                innerTable[rowIndex, 1].AddText(row.Cells[0].Value.ToString());
                // Reads the grid rather than the schema, so the report shows the values as
                // currently displayed.
                innerTable[rowIndex, 2].AddText(BoolToString(row));

                ++rowIndex;
            }

            innerTable.AutoFormat(ROHTMLLib.ROHTMLTableFormats.xhtmlTableFormatListGrid2);

            return innerTable;
        }

        private string BoolToString(DataGridViewRow row)
        {
            // Goes through ToString and Boolean.Parse, so a null cell value throws instead of
            // returning a value.
            bool value = Boolean.Parse(row.Cells[1].Value.ToString());
            if (value)
                return REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Yes;
            else
                return REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.No;
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on explicit disposal, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlEccentricBracingLinks));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxLinks = new System.Windows.Forms.GroupBox();
            this.dataGridViewLinks = new System.Windows.Forms.DataGridView();
            this.labelOmegaActive = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonApplyTo = new System.Windows.Forms.Button();
            this.rexEditBoxSelection = new REX.Controls.Forms.REXEditBox();
            this.checkBoxOmegaActive = new System.Windows.Forms.CheckBox();
            this.groupBoxLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLinks)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxLinks
            // 
            this.groupBoxLinks.AccessibleDescription = null;
            this.groupBoxLinks.AccessibleName = null;
            resources.ApplyResources(this.groupBoxLinks, "groupBoxLinks");
            this.groupBoxLinks.BackgroundImage = null;
            this.groupBoxLinks.Controls.Add(this.dataGridViewLinks);
            this.groupBoxLinks.Controls.Add(this.labelOmegaActive);
            this.groupBoxLinks.Controls.Add(this.label1);
            this.groupBoxLinks.Controls.Add(this.buttonApplyTo);
            this.groupBoxLinks.Controls.Add(this.rexEditBoxSelection);
            this.groupBoxLinks.Controls.Add(this.checkBoxOmegaActive);
            this.groupBoxLinks.Font = null;
            this.groupBoxLinks.Name = "groupBoxLinks";
            this.groupBoxLinks.TabStop = false;
            // 
            // dataGridViewLinks
            // 
            this.dataGridViewLinks.AccessibleDescription = null;
            this.dataGridViewLinks.AccessibleName = null;
            this.dataGridViewLinks.AllowUserToAddRows = false;
            this.dataGridViewLinks.AllowUserToDeleteRows = false;
            this.dataGridViewLinks.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewLinks, "dataGridViewLinks");
            this.dataGridViewLinks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLinks.BackgroundImage = null;
            this.dataGridViewLinks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLinks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLinks.Font = null;
            this.dataGridViewLinks.Name = "dataGridViewLinks";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinks.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewLinks.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewLinks.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLinks.RowTemplate.Height = 24;
            this.dataGridViewLinks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLinks.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLinks_CellValueChanged);
            this.dataGridViewLinks.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewLinks_CurrentCellDirtyStateChanged);
            this.dataGridViewLinks.SelectionChanged += new System.EventHandler(this.dataGridViewLinks_SelectionChanged);
            // 
            // labelOmegaActive
            // 
            this.labelOmegaActive.AccessibleDescription = null;
            this.labelOmegaActive.AccessibleName = null;
            resources.ApplyResources(this.labelOmegaActive, "labelOmegaActive");
            this.labelOmegaActive.Font = null;
            this.labelOmegaActive.Name = "labelOmegaActive";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // buttonApplyTo
            // 
            this.buttonApplyTo.AccessibleDescription = null;
            this.buttonApplyTo.AccessibleName = null;
            resources.ApplyResources(this.buttonApplyTo, "buttonApplyTo");
            this.buttonApplyTo.BackgroundImage = null;
            this.buttonApplyTo.Font = null;
            this.buttonApplyTo.Name = "buttonApplyTo";
            this.buttonApplyTo.UseVisualStyleBackColor = true;
            this.buttonApplyTo.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // rexEditBoxSelection
            // 
            this.rexEditBoxSelection.AccessibleDescription = null;
            this.rexEditBoxSelection.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxSelection, "rexEditBoxSelection");
            this.rexEditBoxSelection.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelection.BackgroundImage = null;
            this.rexEditBoxSelection.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSelection.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelection.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSelection.Complex = false;
            this.rexEditBoxSelection.ComplexSpaceSeparator = false;
            this.rexEditBoxSelection.ComplexUnitOnEnd = false;
            this.rexEditBoxSelection.CorrectValue = "";
            this.rexEditBoxSelection.DataType = REX.Controls.Common.EControlType.ecTSelection;
            this.rexEditBoxSelection.Epsilon = 0D;
            this.rexEditBoxSelection.Font = null;
            this.rexEditBoxSelection.InvalidCharacters = "";
            this.rexEditBoxSelection.MaxTokens = 0;
            this.rexEditBoxSelection.MinTokens = 0;
            this.rexEditBoxSelection.Name = "rexEditBoxSelection";
            this.rexEditBoxSelection.OnDisableAction = REX.Controls.Common.EOnDisable.edOnDisableFixTheText;
            this.rexEditBoxSelection.OriginalTextOnEnter = false;
            this.rexEditBoxSelection.RangeMax = 0D;
            this.rexEditBoxSelection.RangeMin = 0D;
            this.rexEditBoxSelection.RememberCorrect = false;
            this.rexEditBoxSelection.RoundingFractional = REX.Controls.Common.EFractialRound.efrNone;
            this.rexEditBoxSelection.RoundingIncrement = 1E-08D;
            this.rexEditBoxSelection.Separator = ".";
            // 
            // checkBoxOmegaActive
            // 
            this.checkBoxOmegaActive.AccessibleDescription = null;
            this.checkBoxOmegaActive.AccessibleName = null;
            resources.ApplyResources(this.checkBoxOmegaActive, "checkBoxOmegaActive");
            this.checkBoxOmegaActive.BackgroundImage = null;
            this.checkBoxOmegaActive.Font = null;
            this.checkBoxOmegaActive.Name = "checkBoxOmegaActive";
            this.checkBoxOmegaActive.UseVisualStyleBackColor = true;
            // 
            // SubControlEccentricBracingLinks
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxLinks);
            this.Font = null;
            this.Name = "SubControlEccentricBracingLinks";
            this.groupBoxLinks.ResumeLayout(false);
            this.groupBoxLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLinks)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
