/*
 * Lets the user edit per-bar parameters for concentric bracings in two grids: a tube grid with a
 * RigidTube flag per element, and a buckling grid with BetaY, BetaZ, Landa and OmegaConcActive per
 * element. Every value is read from and written to DC.schema by element uniqueID. Each grid's rows
 * are built in the same order as its Data list (concentricBracingsTube or
 * concentricBracingBuckling), and several handlers turn a row index straight into a list index.
 * SetData rebuilds both lists and grids, and SetDialog loads the stored beta defaults into the
 * edit boxes. The apply buttons parse a Robot bar selection text and write the checkbox and beta
 * values to matching elements, while CreateNotes and CreateNotesTubes export the grids as HTML
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using REX.Common;
using REX.DM2008SteelMembersCodeParameters.Resources.Strings;
using DM2008Steel.DM2008SteelElement;

using REX.DM2008SteelMembersCodeParameters.Resources;

using REX.Controls.Common;
using DM2008Steel.DM2008GlobalFunctions;
using Autodesk.REX.Framework;

using ROHTMLLib;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    public partial class SubControlConcentricBracings : REXExtensionControl
    {
        /// <summary>
        /// Casts the framework's ThisExtension to this module's Extension type; an explicit cast
        /// like this throws InvalidCastException if the control is hosted by any other extension
        /// type.
        /// </summary>
        internal Extension ThisMainExtension { get { return (Extension)ThisExtension; } }
        
        /// <summary>
        /// InitializeComponent must run first, because every following call uses controls that it
        /// creates.
        /// </summary>
        public SubControlConcentricBracings(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            //add base unit object to default format manager
            ThisExtension.DFM.AddUnitObject(rexEditBoxBracingBetaY, "ConcBetaY", Autodesk.REX.Framework.EUnitType.UT_Number, 1);
            // The keys "ConcBetaY" and "ConcBetaZ" are the handles that SetDataBase and
            // GetDataBase later use to move values between these boxes and Data; both are
            // registered as plain numbers with no unit.
            ThisExtension.DFM.AddUnitObject(rexEditBoxBracingBetaZ, "ConcBetaZ", Autodesk.REX.Framework.EUnitType.UT_Number, 1);
            //Set min max
            ThisExtension.DFM.SetBaseMinValue("ConcBetaY", true, 0.1);
            // Each beta key is bounded to the range 0.1 to 10; separately, the TextChanged and
            // Leave handlers copy a box's value into Data only while the box reports STATE_OK.
            ThisExtension.DFM.SetBaseMaxValue("ConcBetaY", true, 10);
            ThisExtension.DFM.SetBaseMinValue("ConcBetaZ", true, 0.1);
            ThisExtension.DFM.SetBaseMaxValue("ConcBetaZ", true, 10);

            // The omega character is placed before the localized caption, matching the header that
            // AddDataGridViewBracingsBucklingColumns builds for the omega column.
            Char omega = '\u03A9';
            labelOmegaActive.Text = omega.ToString() + "   " + Texts.COLUMN_omega_active;
            
            // Each grid's columns are created before its rows are filled, because the fill methods
            // add object arrays whose positions must match the column order.
            AddDataGridViewBracingsTubeColumns();
            AddDefiniedBracingsTube();
            AddDataGridViewBracingsBucklingColumns();
            AddDefiniedBracingsBuckling();
            
        }

        /// <summary>
        /// Moves the stored default betas from Data into the two edit boxes; the TextChanged and
        /// Leave handlers copy values in the other direction.
        /// </summary>
        public void SetDialog()
        {
            Data DC = ((Extension)ThisExtension).Data;
            ThisExtension.DFM.SetDataBase("ConcBetaY", DC.ConcentricBracingElementBetaY);
            ThisExtension.DFM.SetDataBase("ConcBetaZ", DC.ConcentricBracingElementBetaZ);
        }

        /// <summary>
        /// Fills the bar-list box with the text of the current Robot bar selection, then rebuilds
        /// both element lists from steelElementList and redraws the grids. The redraw must follow
        /// the list rebuild, since the handlers index the lists by grid row.
        /// </summary>
        public void SetData()
        {
            Data DC = ((Extension)ThisExtension).Data;
            rexEditBoxBarList.Text = DC.robotApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR).ToText();

            DC.concentricBracingsTube = DC.ParametersManager.GetConcentricBracingsTube(DC.steelElementList);
            DC.concentricBracingBuckling = DC.ParametersManager.GetConcentricBracings(DC.steelElementList);
            AddDefiniedBracingsTube();
            AddDefiniedBracingsBuckling();
        }

        /// <summary>
        /// Builds two columns: the element number at index 0 and the RigidTube checkbox at index 1.
        /// </summary>
        private void AddDataGridViewBracingsTubeColumns()
        {
            //Create element number column
            dataGridViewBracingTube.Columns.Add("ColumnElementNum", Texts.COLUMN_element_num);

            //Create the checkbox for rigid tube parameter.
            DataGridViewCheckBoxColumn checkBoxTube = new DataGridViewCheckBoxColumn();
            checkBoxTube.HeaderText = Texts.COLUMN_element_check_tube;
            checkBoxTube.Name = "ColumnChecked";
            dataGridViewBracingTube.Columns.Add(checkBoxTube);

            DataGridViewColumn column = null;
            // Every column is made read-only and unsortable except for the editable checkbox
            // column. Keeping the columns unsortable preserves the row order that CellValueChanged
            // and ModifyElementsTube map onto list indices.
            for (int i = 0; i < dataGridViewBracingTube.Columns.Count; i++)
            {
                column = dataGridViewBracingTube.Columns[i];
                column.ReadOnly = true;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Only the checkbox column at index 1 becomes editable, and FormatColumns receives
                // true for that same column.
                if (i == 1)
                {
                    column.ReadOnly = false;
                }

                //format columns
                DataGridFormatFunction.FormatColumns(column, i == 1);
            }

            //format datagiridview
            DataGridFormatFunction.FormatDataGridView(dataGridViewBracingTube);
        }


        /// <summary>
        /// Column order is 0 element number, 1 betaY, 2 betaZ, 3 Lambda checkbox, 4 omega checkbox.
        /// CellValueChanged, CellPainting, the apply methods and CreateNotes all address cells by
        /// these positions.
        /// </summary>
        private void AddDataGridViewBracingsBucklingColumns()
        {
            //Create element number column
            dataGridViewBracingBuckling.Columns.Add("ColumnElementNum", Texts.COLUMN_element_num);
            dataGridViewBracingBuckling.Columns.Add("ColumnElementBetaY", "ßy");
            dataGridViewBracingBuckling.Columns.Add("ColumnElementBetaZ", "ßz");

            // The header text is left empty because dataGridViewBracingBuckling_CellPainting draws
            // the Lambda image into this header cell at index 3.
            DataGridViewCheckBoxColumn lambda = new DataGridViewCheckBoxColumn();
            lambda.Name = "Landa active";
            lambda.HeaderText = "";
            lambda.Width = 90;

            dataGridViewBracingBuckling.Columns.Add(lambda);


            DataGridViewCheckBoxColumn checkBoxOmega = new DataGridViewCheckBoxColumn();
            Char omega = '\u03A9';
            checkBoxOmega.HeaderText = omega.ToString() + " " + Texts.COLUMN_omega_active;
            checkBoxOmega.Name = "ColumnOmegaActive";
            checkBoxOmega.Width = 90;
            dataGridViewBracingBuckling.Columns.Add(checkBoxOmega);

            //format datagiridview
            DataGridFormatFunction.FormatDataGridView(dataGridViewBracingBuckling);

            // FormatColumns receives true only for the two checkbox columns, at indices 3 and 4.
            for (int i = 0; i < dataGridViewBracingBuckling.Columns.Count; i++)
            {
                //format columns
                DataGridFormatFunction.FormatColumns(dataGridViewBracingBuckling.Columns[i], i == 3 || i == 4);
            }
        }


        /// <summary>
        /// Add all defined bracings tubes in the DataGridView
        /// </summary>
        private void AddDefiniedBracingsTube()
        {
            // The grid is put into fill auto-size mode while its rows are rebuilt and switched
            // back to none at the end of the method.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewBracingTube);
            // Clean Grid view
            dataGridViewBracingTube.Rows.Clear();

            //Get concentricBracings list
            Data DC = ((Extension)ThisExtension).Data;
            // Row i is built from list element i, which keeps the grid in list order;
            // dataGridViewBracingTube_CellValueChanged and ModifyElementsTube depend on that
            // order.
            List<SteelElement> concentricBracingsTubeList = DC.concentricBracingsTube;
            // The same string receives each schema lookup through its ref parameter, and its
            // content is overwritten on every call.
            string value = "";
            foreach (SteelElement element in concentricBracingsTubeList)
            {
                object[] row = new object[2];

                row[0] = element.elementNumber.ToString();

                //Get the bool properties for element
                DC.schema.GetElementParameterValue(element.uniqueID, "RigidTube", ref value);
                // bool.Parse accepts only True or False, ignoring case and surrounding white
                // space, and throws FormatException for anything else stored under RigidTube.
                row[1] = bool.Parse(value);

                dataGridViewBracingTube.Rows.Add(row);
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewBracingTube);

        }

        /// <summary>
        /// Add all defined bracings buckling in the DataGridView
        /// </summary>
        private void AddDefiniedBracingsBuckling()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewBracingBuckling);
            // Clean Grid view
            dataGridViewBracingBuckling.Rows.Clear();

            //Get concentricBracings list
            Data DC = ((Extension)ThisExtension).Data;
            // Rows are added in list order, so row i stands for concentricBracingBuckling[i];
            // dataGridViewBracingBuckling_CellValueChanged relies on that.
            List<SteelElement> concentricBracingBucklingList = DC.concentricBracingBuckling;

            string value = "";
            
            bool flag = true;

            foreach (SteelElement element in concentricBracingBucklingList)
            {
                object[] row = new object[5];
                row[0] = element.elementNumber.ToString();

                //Get BetaY
                DC.schema.GetElementParameterValue(element.uniqueID, "BetaY", ref value);
                // double.Parse uses the current culture, as does the double.ToString used when
                // betas are written back. For example, 0.7 is stored as "0.7" or "0,7" according
                // to the culture, and the value round-trips as long as the culture stays the same.
                row[1] = FormatFunctions.FormatValue(ThisExtension.Units, double.Parse(value), EUnitType.UT_Number, false);

                //Get BetaZ
                DC.schema.GetElementParameterValue(element.uniqueID, "BetaZ", ref value);
                row[2] = FormatFunctions.FormatValue(ThisExtension.Units, double.Parse(value), EUnitType.UT_Number, false);

                //Get the bool properties for element
                DC.schema.GetElementParameterValue(element.uniqueID, "Landa", ref value);
                // flag is reused for both checkbox values; each one is boxed into the row array
                // before the next parse overwrites it.
                flag = bool.Parse(value);
                row[3] = flag;

                DC.schema.GetElementParameterValue(element.uniqueID, "OmegaConcActive", ref value);
                flag = bool.Parse(value);
                row[4] = flag;

                dataGridViewBracingBuckling.Rows.Add(row);
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewBracingBuckling);
        }

        /// <summary>
        /// Sets RigidTube to True for every tube element and ticks the matching row. Rows[index]
        /// assumes that the grid holds a row for each list element in the same order; a shorter
        /// grid throws ArgumentOutOfRangeException.
        /// </summary>
        private void buttonAllTube_Click(object sender, EventArgs e)
        {
            Data DC = ((Extension)ThisExtension).Data;
            int index = 0;
            foreach (SteelElement element in DC.concentricBracingsTube)
            {
                //Add the rigid tube parameter
                DC.schema.SetElementParameter(element.uniqueID, "RigidTube", Boolean.TrueString);
                dataGridViewBracingTube.Rows[index].Cells[1].Value = true;
                index++;
            }
        }

        /// <summary>
        /// Mirrors buttonAllTube_Click but writes False to the schema and clears every checkbox.
        /// </summary>
        private void buttonNoneTube_Click(object sender, EventArgs e)
        {
            Data DC = ((Extension)ThisExtension).Data;
            int index = 0;
            foreach (SteelElement element in DC.concentricBracingsTube)
            {
                //Remove the rigid tube parameter
                DC.schema.SetElementParameter(element.uniqueID, "RigidTube", Boolean.FalseString);
                dataGridViewBracingTube.Rows[index].Cells[1].Value = false;
                index++;
            }
        }

        /// <summary>
        /// Copies the value into Data on each text change, but only while the box is in STATE_OK
        /// and not empty; otherwise Data keeps its previous beta.
        /// </summary>
        private void rexEditBoxBracingBetaY_TextChanged(object sender, EventArgs e)
        {
            Data DC = ((Extension)ThisExtension).Data;
            if (rexEditBoxBracingBetaY.ControlState == REX.Controls.Common.EControlState.STATE_OK && rexEditBoxBracingBetaY.Text != "")
            {
                DC.ConcentricBracingElementBetaY = ThisExtension.DFM.GetDataBase("ConcBetaY");
            }
        }

        /// <summary>
        /// Same rule as the BetaY handler, applied to the BetaZ key and the BetaZ field of Data.
        /// </summary>
        private void rexEditBoxBracingBetaZ_TextChanged(object sender, EventArgs e)
        {
            Data DC = ((Extension)ThisExtension).Data;
            if (rexEditBoxBracingBetaZ.ControlState == REX.Controls.Common.EControlState.STATE_OK && rexEditBoxBracingBetaZ.Text != "")
            {
                DC.ConcentricBracingElementBetaZ = ThisExtension.DFM.GetDataBase("ConcBetaZ");
            }
        }

        /// <summary>
        /// A valid, non-empty value is committed to Data on leaving. Otherwise the box is refilled
        /// from the last value Data holds, so the user cannot leave an invalid entry visible in the
        /// box.
        /// </summary>
        private void rexEditBoxBracingBetaY_Leave(object sender, EventArgs e)
        {
            Data DC = ((Extension)ThisExtension).Data;
            if (rexEditBoxBracingBetaY.ControlState == REX.Controls.Common.EControlState.STATE_OK && rexEditBoxBracingBetaY.Text != "")
            {
                DC.ConcentricBracingElementBetaY = ThisExtension.DFM.GetDataBase("ConcBetaY");
            }
            else
            {
                ThisExtension.DFM.SetDataBase("ConcBetaY", DC.ConcentricBracingElementBetaY);
            }
        }

        /// <summary>
        /// Same commit-or-restore rule as the BetaY Leave handler, applied to BetaZ.
        /// </summary>
        private void rexEditBoxBracingBetaZ_Leave(object sender, EventArgs e)
        {
            Data DC = ((Extension)ThisExtension).Data;
            if (rexEditBoxBracingBetaZ.ControlState == REX.Controls.Common.EControlState.STATE_OK && rexEditBoxBracingBetaZ.Text != "")
            {
                DC.ConcentricBracingElementBetaZ = ThisExtension.DFM.GetDataBase("ConcBetaZ");
            }
            else
            {
                ThisExtension.DFM.SetDataBase("ConcBetaZ", DC.ConcentricBracingElementBetaZ);
            }

        }

        /// <summary>
        /// Writes the current default betas and both checkbox states to every buckling element and
        /// to the matching row by position. Booleans are stored through ToString as "True" or
        /// "False", which AddDefiniedBracingsBuckling parses back later.
        /// </summary>
        private void buttonAllBuckling_Click(object sender, EventArgs e)
        {
            Data DC = ((Extension)ThisExtension).Data;
            int index = 0;
            foreach (SteelElement element in DC.concentricBracingBuckling)
            {
                //Add paramters
                DC.schema.SetElementParameter(element.uniqueID, "BetaY", DC.ConcentricBracingElementBetaY.ToString());
                DC.schema.SetElementParameter(element.uniqueID, "BetaZ", DC.ConcentricBracingElementBetaZ.ToString());
                DC.schema.SetElementParameter(element.uniqueID, "Landa", checkBoxLambda.Checked.ToString());
                DC.schema.SetElementParameter(element.uniqueID, "OmegaConcActive", checkBoxOmegaActive.Checked.ToString());

                dataGridViewBracingBuckling.Rows[index].Cells[1].Value = FormatFunctions.FormatValue(ThisExtension.Units, DC.ConcentricBracingElementBetaY, EUnitType.UT_Number, false);
                dataGridViewBracingBuckling.Rows[index].Cells[2].Value = FormatFunctions.FormatValue(ThisExtension.Units, DC.ConcentricBracingElementBetaZ, EUnitType.UT_Number, false);

                dataGridViewBracingBuckling.Rows[index].Cells[3].Value = checkBoxLambda.Checked;
                dataGridViewBracingBuckling.Rows[index].Cells[4].Value = checkBoxOmegaActive.Checked;

                index++;
            }
        }

        /// <summary>
        /// Both apply buttons are disabled while the work runs and re-enabled afterward. An
        /// exception thrown in between leaves them disabled, since the calls are not wrapped in
        /// try/finally.
        /// </summary>
        private void buttonApplyTo_Click(object sender, EventArgs e)
        {
            EnableDisableButtons(false);
            RobotOM.RobotSelection barSelection = (RobotOM.RobotSelection)((Extension)ThisExtension).Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);
            // The bar-list text is parsed by Robot into a new selection object, independent of the
            // grid rows.
            barSelection.FromText(rexEditBoxBarList.Text);
            List<int> barNumbers = new List<int>();
            // Robot selection indices start at 1, hence Get(i + 1). With Count 3, Get(1), Get(2)
            // and Get(3) are read.
            for (int i = 0; i < barSelection.Count; i++)
            {
                barNumbers.Add(barSelection.Get(i + 1));
            }
            ApplyParameterToElement(barNumbers);
            EnableDisableButtons(true);
        }

        /// <summary>
        /// Linear search over dataGridViewBracingBuckling that parses the number in column 0 of
        /// each row. It returns the first row with that number, or null if none matches, and
        /// Int32.Parse throws if a cell holds non-numeric text.
        /// </summary>
        private DataGridViewRow FindAssociatedRow(int barNumber)
        {
            foreach ( DataGridViewRow row in dataGridViewBracingBuckling.Rows)
            {
                if (Int32.Parse(row.Cells[0].Value.ToString()) == barNumber)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Same linear search over dataGridViewBracingBuckling; ApplyParameterToElement uses it to
        /// find a row by element number instead of by index.
        /// </summary>
        private DataGridViewRow FindAssociatedRowBracing(int barNumber)
        {
            foreach (DataGridViewRow row in dataGridViewBracingBuckling.Rows)
            {
                if (Int32.Parse(row.Cells[0].Value.ToString()) == barNumber)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Updates only buckling elements whose number appears in barNumbers. Listed bars with no
        /// such element are ignored, and duplicate numbers have no extra effect. List.Contains is
        /// linear, so the work grows as elements times listed bars.
        /// </summary>
        private void ApplyParameterToElement(List<int> barNumbers)
        {
            Data DC = ((Extension)ThisExtension).Data;
            foreach (SteelElement element in DC.concentricBracingBuckling)
            {
                if (barNumbers.Contains(element.elementNumber))
                {
                    DC.schema.SetElementParameter(element.uniqueID, "BetaY", DC.ConcentricBracingElementBetaY.ToString());
                    DC.schema.SetElementParameter(element.uniqueID, "BetaZ", DC.ConcentricBracingElementBetaZ.ToString());
                    DC.schema.SetElementParameter(element.uniqueID, "Landa", checkBoxLambda.Checked.ToString());
                    DC.schema.SetElementParameter(element.uniqueID, "OmegaConcActive", checkBoxOmegaActive.Checked.ToString());

                    // Find associated row in the data grid view
                    DataGridViewRow rowAssociated = FindAssociatedRowBracing(element.elementNumber);
                    // A null row means no grid row carries this element number; the schema still
                    // gets the new values, but the grid shows nothing new.
                    if (rowAssociated != null)
                    {
                        rowAssociated.Cells[1].Value = FormatFunctions.FormatValue(ThisExtension.Units, DC.ConcentricBracingElementBetaY, EUnitType.UT_Number, false);
                        rowAssociated.Cells[2].Value = FormatFunctions.FormatValue(ThisExtension.Units, DC.ConcentricBracingElementBetaZ, EUnitType.UT_Number, false);
                        rowAssociated.Cells[3].Value = checkBoxLambda.Checked;
                        rowAssociated.Cells[4].Value = checkBoxOmegaActive.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// The handler acts only while the grid has focus, so selection changes raised with focus
        /// elsewhere leave the text box untouched.
        /// </summary>
        private void dataGridViewBracingTube_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewBracingTube.Focused)
            {
                // Get Robot Selection
                RobotOM.RobotSelection barSelection = (RobotOM.RobotSelection)((Extension)ThisExtension).Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);

                // Add bars corresponding to selected rows in datagridview
                foreach (DataGridViewRow row in this.dataGridViewBracingTube.Rows)
                {
                    if (row.Selected)
                        barSelection.AddText(row.Cells[0].Value.ToString());
                }
                rexEditBoxSelectionTube.Text = barSelection.ToText();
            }
        }

        /// <summary>
        /// Both apply buttons are toggled together, so neither can be clicked while one apply is in
        /// progress.
        /// </summary>
        private void EnableDisableButtons(bool enable)
        {
            buttonApplyTo.Enabled = enable;
            buttonApplyStiffenings.Enabled = enable;
        }

        /// <summary>
        /// Reads the bars from the tube selection box, which the user can type in directly or fill
        /// by selecting rows through dataGridViewBracingTube_SelectionChanged.
        /// </summary>
        private void buttonApplyStiffenings_Click(object sender, EventArgs e)
        {
            EnableDisableButtons(false);
            RobotOM.RobotSelection barSelection = (RobotOM.RobotSelection)((Extension)ThisExtension).Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);
            barSelection.FromText(rexEditBoxSelectionTube.Text);
            ModifyElementsTube(barSelection);
            EnableDisableButtons(true);
        }

        /// <summary>
        /// For each selected bar, finds its index in concentricBracingsTube and uses the same index
        /// as the grid row. For example, with bars 12 and 40 selected and bar 12 at index 3, row 3
        /// and its element are set, while bar 40 is skipped if it is not in the list.
        /// </summary>
        private void ModifyElementsTube(RobotOM.RobotSelection selection)
        {
            // Get the value toolbox
            string value = checkBoxStiffenings.Checked.ToString();
            Data DC = ((Extension)ThisExtension).Data;
            SteelElement element = null;
            int originalBarNum = 1;
            int elementIndex = -1;
            // Robot selection indices start at 1, so Get(i + 1) is read for i from 0 to Count
            // minus 1.
            for (int i = 0; i < selection.Count; i++)
            {
                originalBarNum = selection.Get(i + 1);
                //search for selected bars
                elementIndex = DC.GetElementIndex(DC.concentricBracingsTube, originalBarNum);
                // A negative index means the bar is not a tube bracing; such bars are skipped with
                // no change to schema or grid.
                if (elementIndex >= 0)
                {
                    element = DC.concentricBracingsTube[elementIndex];
                    DataGridViewRow rowAssociated = dataGridViewBracingTube.Rows[elementIndex];

                    // Set parameters to element
                    DC.schema.SetElementParameter(element.uniqueID, "RigidTube", value);

                    //Update dataGridView
                    rowAssociated.Cells[1].Value = checkBoxStiffenings.Checked;

                }
            }
        }


        /// <summary>
        /// Maps the edited row to concentricBracingBuckling by index and writes only the checkbox
        /// columns 3 and 4 to the schema; edits in other columns are not written here. The event
        /// also fires when code assigns these cells, which rewrites the same value.
        /// </summary>
        private void dataGridViewBracingBuckling_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Data DC = ((Extension)ThisExtension).Data;
            DataGridViewRow row = dataGridViewBracingBuckling.Rows[e.RowIndex];
            int index = row.Index;
            SteelElement element = DC.concentricBracingBuckling[index];
            if (e.ColumnIndex == 3)
            {
                // The unboxing cast needs the cell to hold a bool; the rows are filled with bool
                // values, and the apply methods also assign bool values.
                if ((bool)row.Cells[3].Value == true)
                {
                    DC.schema.SetElementParameter(element.uniqueID, "Landa", Boolean.TrueString);
                }
                else
                {
                    DC.schema.SetElementParameter(element.uniqueID, "Landa", Boolean.FalseString);
                }
            }
            else if (e.ColumnIndex == 4)
            {
                if ((bool)row.Cells[4].Value == true)
                {
                    DC.schema.SetElementParameter(element.uniqueID, "OmegaConcActive", Boolean.TrueString);
                }
                else
                {
                    DC.schema.SetElementParameter(element.uniqueID, "OmegaConcActive", Boolean.FalseString);
                }
            }
        }

        /// <summary>
        /// Commits a checkbox edit at once, so CellValueChanged fires on the click itself instead
        /// of waiting until the cell loses focus.
        /// </summary>
        private void dataGridViewBracingBuckling_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewBracingBuckling.CurrentCell is DataGridViewCheckBoxCell)
            {
                this.dataGridViewBracingBuckling.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridViewBracingTube_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the RigidTube checkbox column maps to a schema parameter, so edits in any other
            // column are ignored.
            if (e.ColumnIndex != 1)
                return;
            Data DC = ((Extension)ThisExtension).Data;
            DataGridViewRow row = dataGridViewBracingTube.Rows[e.RowIndex];
            int index = row.Index;
            // The row index is used as the list index, which holds only while row order matches
            // concentricBracingsTube.
            SteelElement element = DC.concentricBracingsTube[index];
            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[1];
            if ((bool)cell.Value == true)
            {
                //Add the rigid tube parameter
                DC.schema.SetElementParameter(element.uniqueID, "RigidTube", Boolean.TrueString);
            }
            else
            {
                //Remove the rigid tube parameter
                DC.schema.SetElementParameter(element.uniqueID, "RigidTube", Boolean.FalseString);
            }
        }

        /// <summary>
        /// Same immediate-commit rule as the buckling grid, so each RigidTube click reaches
        /// CellValueChanged at once.
        /// </summary>
        private void dataGridViewBracingTube_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewBracingTube.CurrentCell is DataGridViewCheckBoxCell)
            {
                this.dataGridViewBracingTube.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridViewBracingBuckling_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // A RowIndex of -1 is the header row, so only the header of the Lambda column at index
            // 3 gets the custom drawing.
            if (e.ColumnIndex == 3 && e.RowIndex == -1)
            {
                // Mise en forme des cellules par défaut
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                // Dimensions et emplacement de l'image à afficher
                System.Drawing.Point ptCoin = e.CellBounds.Location;
                System.Drawing.Image image = REX.DM2008SteelMembersCodeParameters.Resources.Other.Images.Lambda;
                // Centers the image. For a cell 90 wide and an image 16 wide, the x offset is (90
                // - 16) / 2 = 37; odd differences are truncated by the integer division.
                int iPosX = (int)((e.CellBounds.Width - image.Width) / 2);
                int iPosY = (int)((e.CellBounds.Height - image.Height) / 2);
                ptCoin.X += iPosX;
                ptCoin.Y += iPosY;
                // Affichage de l'image
                e.Graphics.DrawImage(image, ptCoin);
                // Indique la gestion des événements
                e.Handled = true;

            }
        }

        /// <summary>
        /// Same focus rule as the tube grid; this fills the bar-list box that buttonApplyTo_Click
        /// later parses.
        /// </summary>
        private void dataGridViewBracingBuckling_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewBracingBuckling.Focused)
            {
                // Get Robot Selection
                RobotOM.RobotSelection barSelection = (RobotOM.RobotSelection)((Extension)ThisExtension).Data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);

                // Add bars corresponding to selected rows in datagridview
                foreach (DataGridViewRow row in this.dataGridViewBracingBuckling.Rows)
                {
                    if (row.Selected)
                        barSelection.AddText(row.Cells[0].Value.ToString());
                }
                rexEditBoxBarList.Text = barSelection.ToText();
            }
        }
        
        /// <summary>
        /// Builds a two-column HTML table with a header row. Table cells are addressed from 1, so
        /// data rows start at 2. Values come from the grid cells, not the schema, so the report
        /// shows what the grid currently displays.
        /// </summary>
        public IXHTMLTable CreateNotesTubes(IXHTMLElement poem)
        {
            poem.AddLineBreak();

            IXHTMLTable tabledata = poem.AddTable();
            tabledata.Columns = 2;

            tabledata.AddRow();
            tabledata.get_Cell(1, 1).AddText(Texts.COLUMN_element_num);
            tabledata.get_Cell(1, 2).AddText(Texts.COLUMN_element_check_tube);

            int rowIndex = 2;
            foreach (DataGridViewRow row in this.dataGridViewBracingTube.Rows)
            {
                tabledata.AddRow();
                tabledata.get_Cell(rowIndex, 1).AddText(row.Cells[0].Value.ToString());
                tabledata.get_Cell(rowIndex, 2).AddText(BoolToString(row,1));
                rowIndex++;
            }

            tabledata.AutoFormat(ROHTMLTableFormats.ROHTMLTableFormatAuto);
            return tabledata;
        }

        /// <summary>
        /// Builds a five-column table. Report column 4 shows the omega flag from grid column 4, and
        /// report column 5 shows the Lambda flag from grid column 3, so the order of the last two
        /// columns is swapped relative to the grid.
        /// </summary>
        public IXHTMLTable CreateNotes(IXHTMLElement poem)
        {
            poem.AddLineBreak();
            poem.AddText(Texts.Title_CONC_Bracing);
            poem.AddLineBreak();

            IXHTMLTable tabledata = poem.AddTable();
            tabledata.Columns = 5;

            tabledata.AddRow();
            tabledata.get_Cell(1, 1).AddText(Texts.COLUMN_element_num);
            // AddSymbol is used for the two beta headers, each followed by a y or z subscript.
            tabledata.get_Cell(1, 2).AddSymbol("B");
            tabledata.get_Cell(1, 2).AddSubscript("y");
            tabledata.get_Cell(1, 3).AddSymbol("B");
            tabledata.get_Cell(1, 3).AddSubscript("z");


            tabledata.get_Cell(1, 4).AddSymbol("W");

            // The Lambda header is an image instead of text, matching the image that CellPainting
            // draws in the grid.
            DM2008Steel.DM2008GlobalFunctions.ImagesFunction.AddImage(tabledata.get_Cell(1, 5), REX.DM2008SteelMembersCodeParameters.Resources.Other.Images.Lambda, "Lambda");

            int rowIndex = 2;
            foreach (DataGridViewRow row in this.dataGridViewBracingBuckling.Rows)
            {
                tabledata.AddRow();
                tabledata.get_Cell(rowIndex, 1).AddText(row.Cells[0].Value.ToString());
                tabledata.get_Cell(rowIndex, 2).AddText(row.Cells[1].Value.ToString());
                tabledata.get_Cell(rowIndex, 3).AddText(row.Cells[2].Value.ToString());
                
                tabledata.get_Cell(rowIndex, 4).AddText(BoolToString(row, 4));
                tabledata.get_Cell(rowIndex, 5).AddText(BoolToString(row, 3));

                rowIndex++;
            }

            tabledata.AutoFormat(ROHTMLTableFormats.ROHTMLTableFormatAuto);
            return tabledata;
        }

        /// <summary>
        /// Parses the cell's text form (True or False from bool.ToString) and maps it to the
        /// localized Yes or No. A cell whose Value is null throws a NullReferenceException at
        /// ToString.
        /// </summary>
        private string BoolToString(DataGridViewRow row,int cellIndex)
        {
            if (bool.Parse(row.Cells[cellIndex].Value.ToString()))
            {
                return Texts.Yes;

            }
            return Texts.No;
        }
    }
}
