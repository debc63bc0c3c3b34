/*
 * Shows and edits buckling settings for the MRF column elements: each element's two beta factors,
 * its Y and Z diagram types and its buckling axis. A read-only grid lists the elements in
 * `mrfColumns`, reading every value as text from `schema`. The two edit boxes are bound through
 * DFM to `MRFColumnBetaY` and `MRFColumnBetaZ` in `Data`. Apply parses the selection box into a
 * Robot beam selection, then writes those betas and the radio-button choices both to `schema` and
 * to the matching grid rows. Grid rows must stay in `mrfColumns` order, because `ModifyElements`
 * uses a list index as a row index.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using RobotOM;
using DM2008Steel;
using DM2008GlobalFunctions = DM2008Steel.DM2008GlobalFunctions;
using DM2008GlobalCostants = DM2008Steel.DM2008GlobalCostants;
using DM2008SteelElement = DM2008Steel.DM2008SteelElement;
namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    public partial class SubControlMRFColumns : Common.REXExtensionControl
    {
        /// <summary>
        /// Registers both beta boxes with DFM as unitless doubles and limits them. It then builds
        /// the grid columns, fills the rows and shows the current Robot beam selection.
        /// </summary>
        public SubControlMRFColumns(Common.REXExtension Ext) : base (Ext)
        {
            InitializeComponent();

            // Implement "low-level" behavior
            // Exact replica of the unit box "low-level" control
        
            ThisExtension.DFM.AddUnitObject(rexEditBoxElementBetaY, "MRFColumnBetaY", Autodesk.REX.Framework.EUnitType.kUT_Double_NoneUnit, 1);
            ThisExtension.DFM.AddUnitObject(rexEditBoxElementBetaZ, "MRFColumnBetaZ", Autodesk.REX.Framework.EUnitType.kUT_Double_NoneUnit, 1);
            {
                // Sets the base-unit minimum to 0.1 and the maximum to 10 for each beta key, so
                // the boxes take values from 0.1 to 10.
                ThisExtension.DFM.SetBaseMinValue("MRFColumnBetaY", true, 0.1);
                ThisExtension.DFM.SetBaseMaxValue("MRFColumnBetaY", true, 10);
                ThisExtension.DFM.SetBaseMinValue("MRFColumnBetaZ", true, 0.1);
                ThisExtension.DFM.SetBaseMaxValue("MRFColumnBetaZ", true, 10);
                // Columns must exist before `AddDefiniedMRFColumns` adds its six-cell rows, so
                // these two calls keep this order.
                AddDataGridViewColumns();    
                AddDefiniedMRFColumns();

                var dataMain = ThisMainExtension.Data;
                // Starting with Robot's current beam selection means Apply targets the beams
                // already selected unless the user edits the text.
                rexEditBoxSelection.Text = dataMain.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BEAM).ToText(); ;
            }
        }

        /// <summary>
        /// Casts the base extension to `Extension`; any other extension type would throw
        /// `InvalidCastException` here.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        /// <summary>
        /// Pushes the stored betas from `Data` into the edit boxes through DFM and refreshes the
        /// selection text. It does not rebuild the grid.
        /// </summary>
        public void SetDialog()
        {
            var dataMain = ThisMainExtension.Data;
            ThisExtension.DFM.SetDataBase("MRFColumnBetaY", dataMain.MRFColumnBetaY);
            ThisExtension.DFM.SetDataBase("MRFColumnBetaZ", dataMain.MRFColumnBetaZ);
            rexEditBoxSelection.Text = dataMain.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BEAM).ToText();
        }

        /// <summary>
        /// Recomputes `mrfColumns` from `steelElementList` and then rebuilds every row. This keeps
        /// grid row i matched to list element i, which `ModifyElements` relies on.
        /// </summary>
        public void SetData()
        {
            var dataMain = ThisMainExtension.Data;
            rexEditBoxSelection.Text = dataMain.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BEAM).ToText();
            dataMain.mrfColumns = dataMain.ParametersManager.GetMRFColumns(dataMain.steelElementList);
            AddDefiniedMRFColumns();
        }

        /// <summary>
        /// The column order is fixed: 0 element number, 1 beta Y, 2 beta Z, 3 diagram Y, 4 diagram
        /// Z, 5 axis. `SetRowValues` and `CreateNotes` address cells by these positions.
        /// </summary>
        void AddDataGridViewColumns()
        {
            DM2008GlobalFunctions.DataGridFormatFunction.FormatDataGridView(dataGridViewElementBuckling);

            dataGridViewElementBuckling.Columns.Add("ColumnElementNum", DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            dataGridViewElementBuckling.Columns.Add("ColumnElementBetaY", "ßy");
            dataGridViewElementBuckling.Columns.Add("ColumnElementBetaZ", "ßz");

            dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirY", DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Y);
            dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirZ", DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Z);
            dataGridViewElementBuckling.Columns.Add("ColumnElementActive", DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Buckling_active);

            // Making every column unsortable stops users from reordering rows. The row order
            // therefore stays equal to the `mrfColumns` order.
            for (int i = 0; i < dataGridViewElementBuckling.Columns.Count; i++)
            {
                DataGridViewColumn col = dataGridViewElementBuckling.Columns[i];
                col.ReadOnly = true;
                col.MinimumWidth = 50;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                DM2008GlobalFunctions.DataGridFormatFunction.FormatColumns(col, false);
            }
        }

        /// <summary>
        /// Clears the grid and adds one row per element in `mrfColumns`, in list order. Each value
        /// comes from `schema` as a string and is formatted for display.
        /// </summary>
        void AddDefiniedMRFColumns()
        {
            DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElementBuckling);

            dataGridViewElementBuckling.Rows.Clear();
            var dataMain = ThisMainExtension.Data;
            // This one buffer is passed by ref to every `GetElementParameterValue` call. Each read
            // overwrites it before it is parsed.
            string texsVal = "";
            foreach (DM2008SteelElement.SteelElement element in dataMain.mrfColumns)
            {
                var row = new object[6];
                row[0] = element.elementNumber.ToString();
                
                dataMain.schema.GetElementParameterValue(element.uniqueID, "BucklingBetaY", ref texsVal);
                // `double.Parse` uses the current culture, matching `betaY.ToString()` in
                // `SetSteelElementValue`. Text that does not parse throws `FormatException` and
                // stops the loop, leaving the grid partly filled.
                double val = double.Parse(texsVal);
                row[1] = DM2008GlobalFunctions.FormatFunctions.FormatValue(ThisExtension.Units, val, Autodesk.REX.Framework.EUnitType.kUT_Double_NoneUnit, false);

                dataMain.schema.GetElementParameterValue(element.uniqueID, "BucklingBetaZ", ref texsVal);
                val = double.Parse(texsVal);
                row[2] = DM2008GlobalFunctions.FormatFunctions.FormatValue(ThisExtension.Units, val, Autodesk.REX.Framework.EUnitType.kUT_Double_NoneUnit, false);

                dataMain.schema.GetElementParameterValue(element.uniqueID, "BucklingYDiagram", ref texsVal);
                // Diagram types are stored as integers. `ModifyElements` writes 1 or 2, depending
                // on which radio button is checked.
                int diagramYType = Int32.Parse(texsVal);
                row[3] = DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramYType);

                dataMain.schema.GetElementParameterValue(element.uniqueID, "BucklingZDiagram", ref texsVal);
                int diagramZType = Int32.Parse(texsVal);
                row[4] = DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramZType);

                // Maps the stored `BucklingType` integer to an axis name: 0 gives YZ, 1 gives Y,
                // and any other value gives Z. For example, "2" and "7" both show Z.
                dataMain.schema.GetElementParameterValue(element.uniqueID, "BucklingType", ref texsVal);
                int bucklingState = Int32.Parse(texsVal);
                if (bucklingState == 0)
                {
                    row[5] = DM2008GlobalCostants.BucklingAxis.YZ.ToString(); ;
                }
                else if (bucklingState == 1)
                {
                    row[5] = DM2008GlobalCostants.BucklingAxis.Y.ToString(); ;
                }
                else
                {
                    row[5] = DM2008GlobalCostants.BucklingAxis.Z.ToString();
                }

                dataGridViewElementBuckling.Rows.Add(row);
            }
            DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElementBuckling);

        }
        #region Setting data structure
        // Implement "low-level" behavior
        // Exact replica of the unit box "low-level" control
        private void rexEditBoxElementBetaY_TextChanged(object sender, EventArgs e)
        {
            var dataMain = ThisMainExtension.Data;
            // Copies the box value into `Data` only while the box reports Ok and is not empty.
            // Otherwise `Data` keeps its previous beta while the user types.
            if ((this.rexEditBoxElementBetaY.ControlState == REX.Controls.Common.EControlState.Ok) && (this.rexEditBoxElementBetaY.Text != ""))
            {
                dataMain.MRFColumnBetaY = ThisExtension.DFM.GetDataBase("MRFColumnBetaY");
            }
        }
        /// <summary>
        /// Works like the beta Y handler, but for the Z key and field.
        /// </summary>
        private void rexEditBoxElementBetaZ_TextChanged(object sender, EventArgs e)
        {
            var dataMain = ThisMainExtension.Data;
            if ((this.rexEditBoxElementBetaZ.ControlState == REX.Controls.Common.EControlState.Ok) && (this.rexEditBoxElementBetaZ.Text != ""))
            {
                dataMain.MRFColumnBetaZ = ThisExtension.DFM.GetDataBase("MRFColumnBetaZ");
            }
        }
        
        /// <summary>
        /// On leaving the box, a valid value is stored in `Data`. An invalid or empty box is reset
        /// from `Data`, so the box and `Data` agree once focus moves on.
        /// </summary>
        private void rexEditBoxElementBetaY_Leave(object sender, EventArgs e)
        {
            var dataMain = ThisMainExtension.Data;
            if ((this.rexEditBoxElementBetaY.ControlState == REX.Controls.Common.EControlState.Ok) && (this.rexEditBoxElementBetaY.Text != ""))
            {
                dataMain.MRFColumnBetaY = ThisExtension.DFM.GetDataBase("MRFColumnBetaY");
            }
            else
            {
                ThisExtension.DFM.SetDataBase("MRFColumnBetaY", dataMain.MRFColumnBetaY);
            }
        }

        /// <summary>
        /// Works like the beta Y leave handler, but for the Z key and field.
        /// </summary>
        private void rexEditBoxElementBetaZ_Leave(object sender, EventArgs e)
        {
            var dataMain = ThisMainExtension.Data;
            if ((this.rexEditBoxElementBetaZ.ControlState == REX.Controls.Common.EControlState.Ok) && (this.rexEditBoxElementBetaZ.Text != ""))
            {
                dataMain.MRFColumnBetaZ = ThisExtension.DFM.GetDataBase("MRFColumnBetaZ");
            }
            else
            {
                ThisExtension.DFM.SetDataBase("MRFColumnBetaZ", dataMain.MRFColumnBetaZ);
            }
        }
        private void buttonApplyBuckling_Click(object sender, EventArgs e)
        {
            // The button stays disabled while `ModifyElements` runs and is enabled again only
            // after it returns.
            this.buttonApplyBuckling.Enabled = false;
            var Project = ThisMainExtension.Data.robotApp.Project;
            // A new selection is built from the text the user typed, not read from Robot's current
            // selection.
            RobotSelection selection = (RobotSelection)Project.Structure.Selections.Create(IRobotObjectType.I_OT_BEAM);
            selection.FromText(rexEditBoxSelection.Text);
            ModifyElements(selection);
            this.buttonApplyBuckling.Enabled = true;
        }
        private void dataGridViewElementBuckling_SelectionChanged(object sender, EventArgs e)
        {
            // Runs only while the grid has focus. This way, selection changes made by code, such
            // as rebuilding rows, do not overwrite the selection box.
            if (dataGridViewElementBuckling.Focused)
            {
                var Project = ThisMainExtension.Data.robotApp.Project;
                RobotSelection selection = (RobotSelection)Project.Structure.Selections.Create(IRobotObjectType.I_OT_BEAM);

                // Collects the element numbers from column 0 of every selected row. For example,
                // selecting the rows for elements 12 and 15 puts the selection's text form of both
                // into the box.
                foreach (DataGridViewRow row in dataGridViewElementBuckling.Rows)
                {
                    if (row.Selected)
                    {
                        selection.AddText(row.Cells[0].Value.ToString());
                    }
                }
                rexEditBoxSelection.Text = selection.ToText();
            }
        }
        #endregion

        #region Modifying element buckling
        /// <summary>
        /// Applies one set of values to every selected element that is an MRF column. Elements not
        /// found in `mrfColumns` (index below 0) are skipped silently.
        /// </summary>
        private void ModifyElements(RobotSelection selection)
        {
            var dataMain = ThisMainExtension.Data;
            // The first radio button gives diagram type 1, and anything else gives 2. The axis
            // defaults to YZ unless the Y or Z button is checked.
            int diagramTypeY = this.radioButtonYtype1.Checked ? 1 : 2;
            int diagramTypeZ = this.radioButtonZtype1.Checked ? 1 : 2;

            var axisType = DM2008GlobalCostants.BucklingAxis.YZ;
            if (this.radioButtonY.Checked) { axisType = DM2008GlobalCostants.BucklingAxis.Y; } 
            else if (this.radioButtonZ.Checked) { axisType = DM2008GlobalCostants.BucklingAxis.Z; } 

            DM2008SteelElement.SteelElement steelElement = null;
            DataGridViewRow dataGridViewRow = null;
            for (int j = 0; j < selection.Count; ++j)
            {
                // The selection is read with `j + 1`, so its positions run from 1 to `Count`.
                int elementNumber = selection.Get(j + 1);
                int elementIndex = dataMain.GetElementIndex(dataMain.mrfColumns, elementNumber);
                if (elementIndex >= 0)
                {
                    steelElement = dataMain.mrfColumns[elementIndex];
                    // This reuses the list index as the grid row index, which works only because
                    // rows are added in `mrfColumns` order and cannot be sorted.
                    dataGridViewRow = dataGridViewElementBuckling.Rows[elementIndex];
                    // The betas come from `Data`, which the edit-box handlers keep updated, not
                    // from the boxes' current text.
                    SetSteelElementValue(steelElement, dataMain.MRFColumnBetaY, dataMain.MRFColumnBetaZ, diagramTypeY, diagramTypeZ, axisType);
                    SetRowValues(dataGridViewRow, dataMain.MRFColumnBetaY, dataMain.MRFColumnBetaZ, diagramTypeY, diagramTypeZ, axisType);
                }
            }
        }

        /// <summary>
        /// Formats the row the same way `AddDefiniedMRFColumns` does, so an edited row looks like
        /// one reloaded from the schema. Column 5 shows the enum name.
        /// </summary>
        void SetRowValues(DataGridViewRow row, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, DM2008GlobalCostants.BucklingAxis bucklingAxis)
        {
            row.Cells[1].Value = DM2008GlobalFunctions.FormatFunctions.FormatValue(ThisExtension.Units, betaY, Autodesk.REX.Framework.EUnitType.kUT_Double_NoneUnit, false);
            row.Cells[2].Value = DM2008GlobalFunctions.FormatFunctions.FormatValue(ThisExtension.Units, betaZ, Autodesk.REX.Framework.EUnitType.kUT_Double_NoneUnit, false);
            row.Cells[3].Value = DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeY);
            row.Cells[4].Value = DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeZ);
            row.Cells[5].Value = bucklingAxis.ToString();
        }

        /// <summary>
        /// Stores each value as a string under the same schema keys that `AddDefiniedMRFColumns`
        /// reads. The axis is stored as its enum's integer value.
        /// </summary>
        void SetSteelElementValue(DM2008SteelElement.SteelElement element, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, DM2008GlobalCostants.BucklingAxis bucklingAxis)
        {
            var dataMain = ThisMainExtension.Data;
            dataMain.schema.SetElementParameter(element.uniqueID, "BucklingBetaY", betaY.ToString());
            dataMain.schema.SetElementParameter(element.uniqueID, "BucklingBetaZ", betaZ.ToString());
            dataMain.schema.SetElementParameter(element.uniqueID, "BucklingYDiagram", diagramTypeY.ToString());
            dataMain.schema.SetElementParameter(element.uniqueID, "BucklingZDiagram", diagramTypeZ.ToString());
            int bState = (int)bucklingAxis;
            dataMain.schema.SetElementParameter(element.uniqueID, "BucklingType", bState.ToString());
        }

        #endregion

        #region Create Notes 
        /// <summary>
        /// Writes a titled six-column table into the given element: a header row, then one row per
        /// grid row, copying each cell's displayed text.
        /// </summary>
        public ROHTMLLib.IXHTMLTable CreateNotes(ROHTMLLib.IXHTMLElement poem)
        {
            poem.AddLineBreak();

            poem.AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Title_MRF_Columns);
            poem.AddLineBreak();

            ROHTMLLib.IXHTMLTable table = poem.AddTable();
            table.Columns = 6;
            table.AddRow();

            table.get_Cell(1, 1).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            
            // The beta headers are built as a symbol plus a subscript instead of plain text.
            table.get_Cell(1, 2).AddSymbol("B");
            table.get_Cell(1, 2).AddSubscript("y");

            table.get_Cell(1, 3).AddSymbol("B");
            table.get_Cell(1, 3).AddSubscript("z");   
            
            table.get_Cell(1, 4).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Y);
            table.get_Cell(1, 5).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Z);
            table.get_Cell(1, 6).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Buckling_active);

            // Table cells are addressed from 1, and row 1 holds the headers, so data rows start at
            // 2.
            int rowCount = 2;
            foreach (DataGridViewRow row in dataGridViewElementBuckling.Rows)
            {
                table.AddRow();
                table.get_Cell(rowCount, 1).AddText(row.Cells[0].Value.ToString());
                table.get_Cell(rowCount, 2).AddText(row.Cells[1].Value.ToString());
                table.get_Cell(rowCount, 3).AddText(row.Cells[2].Value.ToString());
                table.get_Cell(rowCount, 4).AddText(row.Cells[3].Value.ToString());
                table.get_Cell(rowCount, 5).AddText(row.Cells[4].Value.ToString());
                table.get_Cell(rowCount, 6).AddText(row.Cells[5].Value.ToString());
     
                rowCount += 1;
            }
            table.AutoFormat(ROHTMLLib.ROHTMLTableFormats.ROXFDHTML_TableHdr);

            return table;
        }
        #endregion
    }
}
