/*
 * Shows the bars that carry concentric bracing buckling settings in a read-only grid, and applies
 * one set of buckling factors, diagram types and buckling axis to every listed bar in a Robot bar
 * selection. The constructor registers the two beta edit boxes with the extension's DFM unit
 * manager (range 0.1 to 10), builds six columns, then fills one row per element of
 * data.concentricBracingElementBuckling by reading its stored strings from data.schema. Edit-box
 * events keep data.ConcentricBracingElementBetaY/Z current, and the apply button writes those
 * values plus the radio-button choices to the schema and patches the matching grid rows in place.
 * Grid row order has to match list order, because a list index is reused as a row index.
 * CreateNotes copies the grid's display text into a report table.
 */
using System;
using System.Windows.Forms;
using DM2008GlobalFunctions = DM2008Steel.DM2008GlobalFunctions;
using DM2008GlobalCostants = DM2008Steel.DM2008GlobalCostants;
using DM2008SteelElement = DM2008Steel.DM2008SteelElement;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    public class SubControlConcentricBracingElements : REX.Common.REXExtensionControl
    {
        

        /// <summary>
        /// InitializeComponent has to run first, because it creates the edit boxes that the DFM
        /// registration binds. The columns have to exist before the rows, because each row is added
        /// as a six-value array.
        /// </summary>
        public SubControlConcentricBracingElements(Common.REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            // The DFM keys "ConcElementBetaY" and "ConcElementBetaZ" are reused by SetDialog, the
            // TextChanged handlers and the Leave handlers, so the strings must match exactly
            // across all of them.
            this.ThisExtension.DFM.AddUnitObject(rexEditBoxElementBetaY, "ConcElementBetaY", Autodesk.REX.Framework.EUnitType.UT_Number, 1);
            this.ThisExtension.DFM.AddUnitObject(rexEditBoxElementBetaZ, "ConcElementBetaZ", Autodesk.REX.Framework.EUnitType.UT_Number, 1);
            this.ThisExtension.DFM.SetBaseMinValue("ConcElementBetaY", true, 0.1d);
            this.ThisExtension.DFM.SetBaseMaxValue("ConcElementBetaY", true, 10);
            this.ThisExtension.DFM.SetBaseMinValue("ConcElementBetaZ", true, 0.1d);
            this.ThisExtension.DFM.SetBaseMaxValue("ConcElementBetaZ", true, 10);

            AddDataGridViewColumns();
            AddDefiniedBracingsElements();//Method to add all the elements with definied bracing
            Data data = ThisMainExtension.Data;

            // The selection box starts with Robot's current bar selection in its text form.
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();
        }

        /// <summary>
        /// This is a direct cast, so it throws InvalidCastException if the hosting extension is not
        /// of type Extension.
        /// </summary>
        internal Extension ThisMainExtension => (Extension)this.ThisExtension;


        /// <summary>
        /// Pushes the stored beta values into the edit boxes through DFM and refreshes the
        /// selection text. It does not rebuild the grid.
        /// </summary>
        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;
            //user interface
            this.ThisExtension.DFM.SetDataBase("ConcElementBetaY", data.ConcentricBracingElementBetaY);
            this.ThisExtension.DFM.SetDataBase("ConcElementBetaZ", data.ConcentricBracingElementBetaZ);

            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();
        }


        /// <summary>
        /// Re-queries the list of bracing elements from the parameters manager and then rebuilds
        /// the grid. The rebuild keeps row indexes aligned with the new list indexes.
        /// </summary>
        public void SetData()
        {
            Data data = ThisMainExtension.Data;
            //user interface
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();
            data.concentricBracingElementBuckling = data.ParametersManager.GetConcentricBracingsElements(data.steelElementList);
            AddDefiniedBracingsElements();
        }

        /// <summary>
        /// Column order 0 to 5 is number, betaY, betaZ, diagram Y, diagram Z and buckling axis.
        /// SetRowValues, CreateNotes and the selection handler address cells by these positions.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            //Columns inicialization
            DM2008GlobalFunctions.DataGridFormatFunction.FormatDataGridView(dataGridViewElementBuckling);
            dataGridViewElementBuckling.Columns.Add("ColumnElementNum", Resources.Strings.Texts.COLUMN_element_num);
            dataGridViewElementBuckling.Columns.Add("ColumnElementBetaY", "ßy");
            dataGridViewElementBuckling.Columns.Add("ColumnElementBetaZ", "ßz");
            dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirY", Resources.Strings.Texts.COLUMN_Diagram_Type_Y);
            dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirZ", Resources.Strings.Texts.COLUMN_Diagram_Type_Z);
            dataGridViewElementBuckling.Columns.Add("ColumnElementActive", Resources.Strings.Texts.COLUMN_Buckling_active);
            for (int i = 0; i < dataGridViewElementBuckling.Columns.Count; i++)
            {
                DataGridViewColumn column = dataGridViewElementBuckling.Columns[i];
                column.ReadOnly = true;
                column.MinimumWidth = 50;
                // Turning off sorting keeps rows in list order, which ModifyElements relies on
                // when it takes a list index as a row index.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                DM2008GlobalFunctions.DataGridFormatFunction.FormatColumns(column, false);
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch in list order. Column auto-size is set to fill while rows
        /// are added and switched back to none afterwards.
        /// </summary>
        private void AddDefiniedBracingsElements()
        {
            DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElementBuckling);

            dataGridViewElementBuckling.Rows.Clear();
            Data data = ThisMainExtension.Data;

            // A single string is passed by ref to every schema read and parsed right after each
            // one.
            string bu = "";

            foreach (DM2008SteelElement.SteelElement element in data.concentricBracingElementBuckling)
            {
                object[] results = new object[6];
                results[0] = element.elementNumber.ToString();

                // double.Parse uses the current culture, which matches the culture-dependent
                // ToString used when SetSteelElementValue writes the value. A stored string that
                // is not numeric throws FormatException and stops the rebuild.
                data.schema.GetElementParameterValue(element.uniqueID, "BucklingBetaY", ref bu);
                results[1] = DM2008GlobalFunctions.FormatFunctions.FormatValue(
                    ThisExtension.Units, double.Parse(bu), Autodesk.REX.Framework.EUnitType.UT_Number, false);

                data.schema.GetElementParameterValue(element.uniqueID, "BucklingBetaZ", ref bu);
                results[2] = DM2008GlobalFunctions.FormatFunctions.FormatValue(
                    ThisExtension.Units, double.Parse(bu), Autodesk.REX.Framework.EUnitType.UT_Number, false); 
                
                data.schema.GetElementParameterValue(element.uniqueID, "BucklingYDiagram", ref bu);
                // The diagram type is stored as an integer string, which ModifyElements sets to 1
                // or 2. It is displayed through the shared diagram-type formatter.
                results[3] = DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(int.Parse(bu));

                data.schema.GetElementParameterValue(element.uniqueID, "BucklingZDiagram", ref bu);
                results[4] = DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(int.Parse(bu));

                data.schema.GetElementParameterValue(element.uniqueID, "BucklingType", ref bu);
                int type = int.Parse(bu);

                // Any stored value other than none or dirY is shown as dirZ. For example, if the
                // schema returns "2" and that number is neither none's nor dirY's value, the cell
                // shows dirZ.
                if (type == (int)DM2008GlobalCostants.BucklingAxis.none)
                    results[5] = DM2008GlobalCostants.BucklingAxis.none.ToString();
                else if (type == (int)DM2008GlobalCostants.BucklingAxis.dirY)
                    results[5] = DM2008GlobalCostants.BucklingAxis.dirY.ToString();
                else
                    results[5] = DM2008GlobalCostants.BucklingAxis.dirZ.ToString();

                // The row index equals the element's index in
                // data.concentricBracingElementBuckling.
                dataGridViewElementBuckling.Rows.Add(results);
            }
            DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElementBuckling);
        }

        #region Buttons event handlers

        /// <summary>
        /// The button stays disabled while the apply runs. The bar numbers come from the edit box
        /// text, so bars typed in by hand are parsed by Robot's FromText.
        /// </summary>
        private void buttonApplyBuckling_Click(object sender, EventArgs e)
        {
            buttonAllBuckling.Enabled = false;
            RobotOM.RobotSelection current_sel = ThisMainExtension.Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);
            current_sel.FromText(rexEditBoxSelection.Text);

            ModifyElements(current_sel);
            buttonAllBuckling.Enabled = true;
        }

        /// <summary>
        /// Applies the current beta values from data, not the raw edit-box text, together with the
        /// radio-button choices, to each selected bar that appears in the bracing list. Bars not in
        /// the list are skipped. For example, with the selection "3 7" and only bar 7 stored at
        /// list index 0, only row 0 and bar 7's schema entries change.
        /// </summary>
        private void ModifyElements(RobotOM.RobotSelection selection)
        {
            Data data = this.ThisMainExtension.Data;
            // Choosing type 1 gives 1, and anything else gives 2. These integers are stored in the
            // schema and shown by the diagram-type formatter.
            int diagramTypeY = radioButtonYtype1.Checked ? 1 : 2;
            int diagramTypeZ = radioButtonZtype1.Checked ? 1 : 2;
            
             // If the YZ option is checked, so neither Y nor Z is set, the axis stays none.
             DM2008GlobalCostants.BucklingAxis bucklingAxis = DM2008GlobalCostants.BucklingAxis.none;

            if (radioButtonY.Checked) bucklingAxis = DM2008GlobalCostants.BucklingAxis.dirY;
            else if (radioButtonZ.Checked) bucklingAxis = DM2008GlobalCostants.BucklingAxis.dirZ;

            DM2008SteelElement.SteelElement steelElement = null;
            DataGridViewRow row = null;
            int elementNumber = 1;
            int indexElement = -1;

            for (int i = 0; i < selection.Count; i++)
            {
                // Robot selections are 1-based, which is why the loop index is offset by one.
                elementNumber = selection.Get(i + 1);

                // A negative index means the bar has no concentric bracing entry.
                indexElement = data.GetElementIndex(data.concentricBracingElementBuckling, elementNumber);
                if (indexElement >= 0)
                {
                    steelElement = data.concentricBracingElementBuckling[indexElement];
                    // Using the list index as the row index is valid only while the grid rows were
                    // built from this same list in order.
                    row = dataGridViewElementBuckling.Rows[indexElement];
                    SetSteelElementValue(steelElement, data.ConcentricBracingElementBetaY, data.ConcentricBracingElementBetaZ, diagramTypeY, diagramTypeZ, bucklingAxis);
                    SetRowValues(row, data.ConcentricBracingElementBetaY, data.ConcentricBracingElementBetaZ, diagramTypeY, diagramTypeZ, bucklingAxis);                   
                }
            }
        }
        #endregion

        #region appearens form controls
        /// <summary>
        /// Data is updated only when the box reports CS_Standard and is not empty, so other states
        /// leave the previously stored beta untouched.
        /// </summary>
        private void rexEditBoxElementBetaY_TextChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;
            if (rexEditBoxElementBetaY.ControlState == REX.Controls.Common.EControlState.CS_Standard && rexEditBoxElementBetaY.Text != "")
                data.ConcentricBracingElementBetaY = this.ThisExtension.DFM.GetDataBase("ConcElementBetaY");
        }
        private void rexEditBoxElementBetaZ_TextChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;
            if (rexEditBoxElementBetaZ.ControlState == REX.Controls.Common.EControlState.CS_Standard && rexEditBoxElementBetaZ.Text != "")
                data.ConcentricBracingElementBetaZ = this.ThisExtension.DFM.GetDataBase("ConcElementBetaZ");
        }

        /// <summary>
        /// When the box holds no usable value on exit, the last stored beta is written back into
        /// it, so an emptied box shows its previous value again.
        /// </summary>
        private void rexEditBoxElementBetaY_Leave(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;
            if (rexEditBoxElementBetaY.ControlState == REX.Controls.Common.EControlState.CS_Standard && rexEditBoxElementBetaY.Text != "")
                data.ConcentricBracingElementBetaY = this.ThisExtension.DFM.GetDataBase("ConcElementBetaY");
            else
                this.ThisExtension.DFM.SetDataBase("ConcElementBetaY", data.ConcentricBracingElementBetaY);
        }

        private void rexEditBoxElementBetaZ_Leave(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;
            if (rexEditBoxElementBetaZ.ControlState == REX.Controls.Common.EControlState.CS_Standard && rexEditBoxElementBetaZ.Text != "")
                data.ConcentricBracingElementBetaZ = this.ThisExtension.DFM.GetDataBase("ConcElementBetaZ");
            else
                this.ThisExtension.DFM.SetDataBase("ConcElementBetaZ", data.ConcentricBracingElementBetaZ);
        }
        /// <summary>
        /// Uses the same formatting as AddDefiniedBracingsElements, so an edited row looks the same
        /// as a reloaded one. Cell 0, the bar number, is left unchanged.
        /// </summary>
        private void SetRowValues(DataGridViewRow row, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, DM2008GlobalCostants.BucklingAxis bucklingAxis)
        {
            row.Cells[1].Value = DM2008GlobalFunctions.FormatFunctions.FormatValue(ThisExtension.Units, betaY, Autodesk.REX.Framework.EUnitType.UT_Number, false);
            row.Cells[2].Value = DM2008GlobalFunctions.FormatFunctions.FormatValue(ThisExtension.Units, betaZ, Autodesk.REX.Framework.EUnitType.UT_Number, false);

            row.Cells[3].Value = DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeY);
            row.Cells[4].Value = DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeZ);

            row.Cells[5].Value = bucklingAxis.ToString();
        }

        /// <summary>
        /// Writes the values under the same schema keys that AddDefiniedBracingsElements reads
        /// back. The buckling axis is stored as its integer value, which that method maps back to
        /// none, dirY or dirZ.
        /// </summary>
        private void SetSteelElementValue(DM2008SteelElement.SteelElement element, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, DM2008GlobalCostants.BucklingAxis bucklingAxis)
        {
            Data data = this.ThisMainExtension.Data;

            data.schema.SetElementParameter(element.uniqueID, "BucklingBetaY", betaY.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingBetaZ", betaZ.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingYDiagram", diagramTypeY.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingZDiagram", diagramTypeZ.ToString());

            int typeNumber = (int)bucklingAxis;
            data.schema.SetElementParameter(element.uniqueID, "BucklingType", typeNumber.ToString());
        }

        /// <summary>
        /// Reacts only while the grid has focus, so events raised while it lacks focus, such as
        /// during a rebuild, leave the selection box alone. The selected rows' bar numbers are
        /// joined into a new Robot selection, which is then shown in Robot's text form.
        /// </summary>
        private void dataGridViewElementBuckling_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewElementBuckling.Focused)
            {
                RobotOM.RobotSelection selection = ThisMainExtension.Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);

                foreach (DataGridViewRow current_row in dataGridViewElementBuckling.Rows)
                    if (current_row.Selected)
                        selection.AddText(current_row.Cells[0].Value.ToString());
                rexEditBoxSelection.Text = selection.ToText();
            }
        }
        #endregion
        #region Report
        /// <summary>
        /// Adds a title and a six-column table to the given report element. Row 1 holds the
        /// headers, and each grid row follows with its displayed strings copied exactly, so the
        /// report shows the values as formatted in the grid.
        /// </summary>
        public ROHTMLLib.IXHTMLTable CreateNotes(ROHTMLLib.IXHTMLElement poem)
        {
            poem.AddLineBreak();
            poem.AddText(Resources.Strings.Texts.Title_CONC_Bracing_Elements);
            poem.AddLineBreak();

            ROHTMLLib.IXHTMLTable table = poem.AddTable();
            // The six table columns line up with the six grid columns.
            table.Columns = 6;

            table.AddRow();
            table.get_Cell(1, 1).AddText(Resources.Strings.Texts.COLUMN_element_num);

            // The beta headers are built as symbol "B" plus a subscript, instead of the "ß" text
            // used for the grid headers.
            table.get_Cell(1, 2).AddSymbol("B");
            table.get_Cell(1, 2).AddSubscript("y");

            table.get_Cell(1, 3).AddSymbol("B");
            table.get_Cell(1, 3).AddSubscript("z");

            table.get_Cell(1, 4).AddText(Resources.Strings.Texts.COLUMN_Diagram_Type_Y);
            table.get_Cell(1, 5).AddText(Resources.Strings.Texts.COLUMN_Diagram_Type_Z);
            table.get_Cell(1, 6).AddText(Resources.Strings.Texts.COLUMN_Buckling_active);

            // Report rows are 1-based, and row 1 is the header, so data starts at row 2.
            int i = 2;
            foreach (DataGridViewRow current_row in dataGridViewElementBuckling.Rows)
            {
                table.AddRow();
                table.get_Cell(i, 1).AddText(current_row.Cells[0].Value.ToString());
                table.get_Cell(i, 2).AddText(current_row.Cells[1].Value.ToString());
                table.get_Cell(i, 3).AddText(current_row.Cells[2].Value.ToString());
                table.get_Cell(i, 4).AddText(current_row.Cells[3].Value.ToString());
                table.get_Cell(i, 5).AddText(current_row.Cells[4].Value.ToString());
                table.get_Cell(i, 6).AddText(current_row.Cells[5].Value.ToString());
                i++;
            }

            // The table is auto-formatted after all rows are added and then returned to the
            // caller.
            table.AutoFormat(ROHTMLLib.ROHTMLTableFormats.ROHTMLTableFormat_Simple3);
            return table;
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlConcentricBracingElements));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonZ = new System.Windows.Forms.RadioButton();
            this.radioButtonY = new System.Windows.Forms.RadioButton();
            this.radioButtonYZ = new System.Windows.Forms.RadioButton();
            this.rexEditBoxSelection = new REX.Controls.Forms.REXEditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rexEditBoxElementBetaZ = new REX.Controls.Forms.REXEditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rexEditBoxElementBetaY = new REX.Controls.Forms.REXEditBox();
            this.groupBoxDirZ = new System.Windows.Forms.GroupBox();
            this.radioButtonZtype2 = new System.Windows.Forms.RadioButton();
            this.radioButtonZtype1 = new System.Windows.Forms.RadioButton();
            this.groupBoxDirY = new System.Windows.Forms.GroupBox();
            this.radioButtonYtype2 = new System.Windows.Forms.RadioButton();
            this.radioButtonYtype1 = new System.Windows.Forms.RadioButton();
            this.buttonAllBuckling = new System.Windows.Forms.Button();
            this.dataGridViewElementBuckling = new System.Windows.Forms.DataGridView();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxDirZ.SuspendLayout();
            this.groupBoxDirY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElementBuckling)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.rexEditBoxSelection);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.rexEditBoxElementBetaZ);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rexEditBoxElementBetaY);
            this.groupBox2.Controls.Add(this.groupBoxDirZ);
            this.groupBox2.Controls.Add(this.groupBoxDirY);
            this.groupBox2.Controls.Add(this.buttonAllBuckling);
            this.groupBox2.Controls.Add(this.dataGridViewElementBuckling);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonZ);
            this.groupBox1.Controls.Add(this.radioButtonY);
            this.groupBox1.Controls.Add(this.radioButtonYZ);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonZ
            // 
            resources.ApplyResources(this.radioButtonZ, "radioButtonZ");
            this.radioButtonZ.Name = "radioButtonZ";
            this.radioButtonZ.UseVisualStyleBackColor = true;
            // 
            // radioButtonY
            // 
            resources.ApplyResources(this.radioButtonY, "radioButtonY");
            this.radioButtonY.Name = "radioButtonY";
            this.radioButtonY.UseVisualStyleBackColor = true;
            // 
            // radioButtonYZ
            // 
            resources.ApplyResources(this.radioButtonYZ, "radioButtonYZ");
            this.radioButtonYZ.Checked = true;
            this.radioButtonYZ.Name = "radioButtonYZ";
            this.radioButtonYZ.TabStop = true;
            this.radioButtonYZ.UseVisualStyleBackColor = true;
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
            this.rexEditBoxSelection.DataType = REX.Controls.Common.EControlType.CT_String;
            this.rexEditBoxSelection.Epsilon = 0D;
            this.rexEditBoxSelection.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxSelection, "rexEditBoxSelection");
            this.rexEditBoxSelection.MaxTokens = 0;
            this.rexEditBoxSelection.MinTokens = 0;
            this.rexEditBoxSelection.Name = "rexEditBoxSelection";
            this.rexEditBoxSelection.OnDisableAction = REX.Controls.Common.EOnDisable.OD_Nothing;
            this.rexEditBoxSelection.OriginalTextOnEnter = false;
            this.rexEditBoxSelection.RangeMax = 0D;
            this.rexEditBoxSelection.RangeMin = 0D;
            this.rexEditBoxSelection.RememberCorrect = false;
            this.rexEditBoxSelection.RoundingFractional = REX.Controls.Common.EFractialRound.FR_Standard;
            this.rexEditBoxSelection.RoundingIncrement = 1E-08D;
            this.rexEditBoxSelection.Separator = ".";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rexEditBoxElementBetaZ
            // 
            this.rexEditBoxElementBetaZ.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaZ.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaZ.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaZ.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaZ.Complex = false;
            this.rexEditBoxElementBetaZ.ComplexSpaceSeparator = false;
            this.rexEditBoxElementBetaZ.ComplexUnitOnEnd = false;
            this.rexEditBoxElementBetaZ.CorrectValue = "";
            this.rexEditBoxElementBetaZ.DataType = REX.Controls.Common.EControlType.CT_String;
            this.rexEditBoxElementBetaZ.Epsilon = 0D;
            this.rexEditBoxElementBetaZ.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxElementBetaZ, "rexEditBoxElementBetaZ");
            this.rexEditBoxElementBetaZ.MaxTokens = 0;
            this.rexEditBoxElementBetaZ.MinTokens = 0;
            this.rexEditBoxElementBetaZ.Name = "rexEditBoxElementBetaZ";
            this.rexEditBoxElementBetaZ.OnDisableAction = REX.Controls.Common.EOnDisable.OD_Nothing;
            this.rexEditBoxElementBetaZ.OriginalTextOnEnter = false;
            this.rexEditBoxElementBetaZ.RangeMax = 0D;
            this.rexEditBoxElementBetaZ.RangeMin = 0D;
            this.rexEditBoxElementBetaZ.RememberCorrect = false;
            this.rexEditBoxElementBetaZ.RoundingFractional = REX.Controls.Common.EFractialRound.FR_Standard;
            this.rexEditBoxElementBetaZ.RoundingIncrement = 1E-08D;
            this.rexEditBoxElementBetaZ.Separator = ".";
            this.rexEditBoxElementBetaZ.TextChanged += new System.EventHandler(this.rexEditBoxElementBetaZ_TextChanged);
            this.rexEditBoxElementBetaZ.Leave += new System.EventHandler(this.rexEditBoxElementBetaZ_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rexEditBoxElementBetaY
            // 
            this.rexEditBoxElementBetaY.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaY.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaY.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaY.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaY.Complex = false;
            this.rexEditBoxElementBetaY.ComplexSpaceSeparator = false;
            this.rexEditBoxElementBetaY.ComplexUnitOnEnd = false;
            this.rexEditBoxElementBetaY.CorrectValue = "";
            this.rexEditBoxElementBetaY.DataType = REX.Controls.Common.EControlType.CT_String;
            this.rexEditBoxElementBetaY.Epsilon = 0D;
            this.rexEditBoxElementBetaY.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxElementBetaY, "rexEditBoxElementBetaY");
            this.rexEditBoxElementBetaY.MaxTokens = 0;
            this.rexEditBoxElementBetaY.MinTokens = 0;
            this.rexEditBoxElementBetaY.Name = "rexEditBoxElementBetaY";
            this.rexEditBoxElementBetaY.OnDisableAction = REX.Controls.Common.EOnDisable.OD_Nothing;
            this.rexEditBoxElementBetaY.OriginalTextOnEnter = false;
            this.rexEditBoxElementBetaY.RangeMax = 0D;
            this.rexEditBoxElementBetaY.RangeMin = 0D;
            this.rexEditBoxElementBetaY.RememberCorrect = false;
            this.rexEditBoxElementBetaY.RoundingFractional = REX.Controls.Common.EFractialRound.FR_Standard;
            this.rexEditBoxElementBetaY.RoundingIncrement = 1E-08D;
            this.rexEditBoxElementBetaY.Separator = ".";
            this.rexEditBoxElementBetaY.TextChanged += new System.EventHandler(this.rexEditBoxElementBetaY_TextChanged);
            this.rexEditBoxElementBetaY.Leave += new System.EventHandler(this.rexEditBoxElementBetaY_Leave);
            // 
            // groupBoxDirZ
            // 
            this.groupBoxDirZ.Controls.Add(this.radioButtonZtype2);
            this.groupBoxDirZ.Controls.Add(this.radioButtonZtype1);
            resources.ApplyResources(this.groupBoxDirZ, "groupBoxDirZ");
            this.groupBoxDirZ.Name = "groupBoxDirZ";
            this.groupBoxDirZ.TabStop = false;
            // 
            // radioButtonZtype2
            // 
            resources.ApplyResources(this.radioButtonZtype2, "radioButtonZtype2");
            this.radioButtonZtype2.Name = "radioButtonZtype2";
            this.radioButtonZtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonZtype1
            // 
            resources.ApplyResources(this.radioButtonZtype1, "radioButtonZtype1");
            this.radioButtonZtype1.Checked = true;
            this.radioButtonZtype1.Name = "radioButtonZtype1";
            this.radioButtonZtype1.TabStop = true;
            this.radioButtonZtype1.UseVisualStyleBackColor = true;
            // 
            // groupBoxDirY
            // 
            this.groupBoxDirY.Controls.Add(this.radioButtonYtype2);
            this.groupBoxDirY.Controls.Add(this.radioButtonYtype1);
            resources.ApplyResources(this.groupBoxDirY, "groupBoxDirY");
            this.groupBoxDirY.Name = "groupBoxDirY";
            this.groupBoxDirY.TabStop = false;
            // 
            // radioButtonYtype2
            // 
            resources.ApplyResources(this.radioButtonYtype2, "radioButtonYtype2");
            this.radioButtonYtype2.Name = "radioButtonYtype2";
            this.radioButtonYtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonYtype1
            // 
            resources.ApplyResources(this.radioButtonYtype1, "radioButtonYtype1");
            this.radioButtonYtype1.Checked = true;
            this.radioButtonYtype1.Name = "radioButtonYtype1";
            this.radioButtonYtype1.TabStop = true;
            this.radioButtonYtype1.UseVisualStyleBackColor = true;
            // 
            // buttonAllBuckling
            // 
            resources.ApplyResources(this.buttonAllBuckling, "buttonAllBuckling");
            this.buttonAllBuckling.Name = "buttonAllBuckling";
            this.buttonAllBuckling.UseVisualStyleBackColor = true;
            this.buttonAllBuckling.Click += new System.EventHandler(this.buttonApplyBuckling_Click);
            // 
            // dataGridViewElementBuckling
            // 
            this.dataGridViewElementBuckling.AllowUserToAddRows = false;
            this.dataGridViewElementBuckling.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewElementBuckling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewElementBuckling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewElementBuckling, "dataGridViewElementBuckling");
            this.dataGridViewElementBuckling.Name = "dataGridViewElementBuckling";
            this.dataGridViewElementBuckling.ReadOnly = true;
            this.dataGridViewElementBuckling.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewElementBuckling.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewElementBuckling.RowTemplate.Height = 24;
            this.dataGridViewElementBuckling.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewElementBuckling.SelectionChanged += new System.EventHandler(this.dataGridViewElementBuckling_SelectionChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "SubControlConcentricBracingElements";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxDirZ.ResumeLayout(false);
            this.groupBoxDirZ.PerformLayout();
            this.groupBoxDirY.ResumeLayout(false);
            this.groupBoxDirY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElementBuckling)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonAllBuckling;
        /// <summary>
        /// Each row corresponds by index to an element of data.concentricBracingElementBuckling.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewElementBuckling;
        private System.Windows.Forms.GroupBox groupBoxDirY;
        private System.Windows.Forms.RadioButton radioButtonYtype2;
        private System.Windows.Forms.RadioButton radioButtonYtype1;
        private System.Windows.Forms.GroupBox groupBoxDirZ;
        private System.Windows.Forms.RadioButton radioButtonZtype2;
        private System.Windows.Forms.RadioButton radioButtonZtype1;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Bound to the DFM key "ConcElementBetaZ". Its value is limited to 0.1 to 10 by the
        /// constructor.
        /// </summary>
        private REX.Controls.Forms.REXEditBox rexEditBoxElementBetaZ;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Bound to the DFM key "ConcElementBetaY". Its value is limited to 0.1 to 10 by the
        /// constructor.
        /// </summary>
        private REX.Controls.Forms.REXEditBox rexEditBoxElementBetaY;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonZ;
        private System.Windows.Forms.RadioButton radioButtonY;
        private System.Windows.Forms.RadioButton radioButtonYZ;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds bar numbers in Robot selection text form. It is read by the apply button and
        /// written by SetDialog, SetData and grid selection changes.
        /// </summary>
        private REX.Controls.Forms.REXEditBox rexEditBoxSelection;

        #endregion
    }
}
