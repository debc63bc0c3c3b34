/*
 * Lets the user set two shear percentage limits, runs the secondary-element check, and shows
 * per-element and per-storey results in two grids. Each row is coloured red when its percentage is
 * over the matching limit or equals Texts.TextAllShear. The constructor registers both edit boxes
 * with DFM under a unit key and a min/max range. TextChanged and Leave copy valid entries into
 * Data, and SetDialog writes Data back into the boxes. buttonCheck_Click clears the structure's
 * result lists, runs the check and rebuilds both grids from those lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.NTC2008SecondaryElements.Main;
using REX.NTC2008SecondaryElements.Resources.Strings;
using REX.NTC2008SecondaryElements.Main.NTC2008;

namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
    public partial class SubControlResults : REXExtensionControl
    {
        /// <summary>
        /// Cached at the end of the constructor; formats shear as Force and percentages as Plane
        /// display text.
        /// </summary>
        private REXUnits rexUnits;

        /// <summary>
        /// InitializeComponent must run first because AddUnitObject receives the edit boxes it
        /// creates. Both keys share the same lower and upper bounds.
        /// </summary>
        public SubControlResults(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            this.ThisExtension.DFM.AddUnitObject(rexEditBoxMaxShearStorey, "MaxShearStorey", Autodesk.REX.Framework.EUnitType.Plane, 1);
            this.ThisExtension.DFM.AddUnitObject(rexEditBoxMaxShearForElement, "MaxShearForElement", Autodesk.REX.Framework.EUnitType.Plane, 1);
            this.ThisExtension.DFM.SetBaseMinValue("MaxShearStorey", true, GlobalCostants.MIN_SHEAR_PERCENTAGE);
            this.ThisExtension.DFM.SetBaseMaxValue("MaxShearStorey", true, GlobalCostants.MAX_SHEAR_PERCENTAGE);

            this.ThisExtension.DFM.SetBaseMinValue("MaxShearForElement", true, GlobalCostants.MIN_SHEAR_PERCENTAGE);
            this.ThisExtension.DFM.SetBaseMaxValue("MaxShearForElement", true, GlobalCostants.MAX_SHEAR_PERCENTAGE);
            rexUnits = ThisExtension.Units;
        }

        /// <summary>
        /// The cast throws InvalidCastException if ThisExtension is not an Extension.
        /// </summary>
        internal Extension ThisMainExtension { get { return (Extension)ThisExtension; } }

        /// <summary>
        /// Grids are cleared only when ResultsUpdated is false, so rows from an earlier check
        /// survive a refresh. The stored limits are then pushed into the boxes through DFM in base
        /// units.
        /// </summary>
        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;
            if (data.ResultsUpdated == false)
            {

                this.dataGridViewSecondaryColumns.Rows.Clear();
                this.dataGridViewStoreyResults.Rows.Clear();
            }

            this.ThisExtension.DFM.SetDataBase("MaxShearStorey", data.MaxShearStorey);

            this.ThisExtension.DFM.SetDataBase("MaxShearForElement", data.MaxShearForElement);

        }

        /// <summary>
        /// percentage is a string. When it equals Texts.TextAllShear it is shown verbatim;
        /// otherwise Double.Parse reads it with the current culture and throws FormatException on
        /// non-numeric text. Cell order must match the five designer columns.
        /// </summary>
        private void AddRowSecondaryElementResults(RowElementResults secondaryElementsResults)
        {
            if (secondaryElementsResults.percentage != Texts.TextAllShear)
            {
                
                this.dataGridViewSecondaryColumns.Rows.Add(new object[] { secondaryElementsResults.elementNumber, secondaryElementsResults.storeyName, secondaryElementsResults.loadCaseName, 
                                                                        rexUnits.DisplayTextFromBase(secondaryElementsResults.shear, Autodesk.REX.Framework.EUnitType.Force, true),
                                                                        rexUnits.DisplayTextFromBase(Double.Parse(secondaryElementsResults.percentage), Autodesk.REX.Framework.EUnitType.Plane, true)});
            }
            else
            {
                
                this.dataGridViewSecondaryColumns.Rows.Add(new object[] { secondaryElementsResults.elementNumber, secondaryElementsResults.storeyName, secondaryElementsResults.loadCaseName, 
                                                                        rexUnits.DisplayTextFromBase(secondaryElementsResults.shear, Autodesk.REX.Framework.EUnitType.Force, true),
                                                                        secondaryElementsResults.percentage});
            }
        }

        /// <summary>
        /// Same rule as the element grid, with three cells: storey, load case, percentage.
        /// </summary>
        private void AddRowStoreyResults(RowElementResults storeyResult)
        {
            if (storeyResult.percentage != Texts.TextAllShear)
            {
                this.dataGridViewStoreyResults.Rows.Add(new object[] { storeyResult.storeyName, storeyResult.loadCaseName, 
                                                                                                            rexUnits.DisplayTextFromBase(Double.Parse(storeyResult.percentage), Autodesk.REX.Framework.EUnitType.Plane, true)});
            }
            else
            {
                this.dataGridViewStoreyResults.Rows.Add(new object[] { storeyResult.storeyName, storeyResult.loadCaseName, 
                                                                                                            storeyResult.percentage});
            }

        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;

            // Set before the check so a later SetDialog keeps the grid rows this click builds.
            data.ResultsUpdated = true;

            // Both result lists are emptied first, so the grids show only what this check
            // produces.
            data.CurrentStructure.ResultsForColumns.Clear();
            data.CurrentStructure.ResultsForStoreis.Clear();

            data.CurrentStructure.CheckAllSecondaryElements(data.ExistingStoreys, data.ExistingSeismicLoadCases, data.secElementsList);

            this.dataGridViewSecondaryColumns.Rows.Clear();
            this.dataGridViewStoreyResults.Rows.Clear();

            DataGridViewRow row;
            int rowNumber = 0;
            foreach (RowElementResults rowRes in data.CurrentStructure.ResultsForColumns)
            {
                AddRowSecondaryElementResults(rowRes);

                // The grid was cleared and each loop pass adds exactly one row, so rowNumber is
                // that row's index; for example, the third result lands at index 2.
                row = this.dataGridViewSecondaryColumns.Rows[rowNumber];

                if (rowRes.percentage == Texts.TextAllShear)
                {
                    row.DefaultCellStyle.BackColor = Color.Red;
                }
                else if (Double.Parse(rowRes.percentage) > data.MaxShearForElement)
                {
                    row.DefaultCellStyle.BackColor = Color.Red;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.White;
                }
                rowNumber++;
            }

            // Reset for the storey grid, which is also freshly cleared; storey rows are compared
            // with MaxShearStorey.
            rowNumber = 0;
            foreach (RowElementResults rowStoreyRes in data.CurrentStructure.ResultsForStoreis)
            {
                AddRowStoreyResults(rowStoreyRes);

                row = this.dataGridViewStoreyResults.Rows[rowNumber];

                if (rowStoreyRes.percentage == Texts.TextAllShear)
                {
                    row.DefaultCellStyle.BackColor = Color.Red;
                }
                else if (Double.Parse(rowStoreyRes.percentage) > data.MaxShearStorey)
                {
                    row.DefaultCellStyle.BackColor = Color.Red;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.White;
                }

                rowNumber++;
            }


        }       

        /// <summary>
        /// Data is updated only when the box reports Okay and has text. Otherwise Data keeps its
        /// last accepted value.
        /// </summary>
        private void rexEditBoxMaxShearStorey_TextChanged(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;

            if (rexEditBoxMaxShearStorey.ControlState == REX.Controls.Common.EControlState.Okay && rexEditBoxMaxShearStorey.Text != "")
            {  
                data.MaxShearStorey = this.ThisExtension.DFM.GetDataBase("MaxShearStorey");
            }            
        }

        private void rexEditBoxMaxShearForElement_TextChanged(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;

            if (rexEditBoxMaxShearForElement.ControlState == REX.Controls.Common.EControlState.Okay && rexEditBoxMaxShearForElement.Text != "")
            {
                data.MaxShearForElement = this.ThisExtension.DFM.GetDataBase("MaxShearForElement");          
            }  
        }

        /// <summary>
        /// On invalid or empty text the box is reset from Data through DFM, so it shows the last
        /// accepted limit again.
        /// </summary>
        private void rexEditBoxMaxShearStorey_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;

            if (rexEditBoxMaxShearStorey.ControlState == REX.Controls.Common.EControlState.Okay && rexEditBoxMaxShearStorey.Text != "")
            {
                data.MaxShearStorey = this.ThisExtension.DFM.GetDataBase("MaxShearStorey");
            }
            else
            {
                this.ThisExtension.DFM.SetDataBase("MaxShearStorey", data.MaxShearStorey);
            }
        }

        /// <summary>
        /// Mirrors the storey handler for the per-element limit.
        /// </summary>
        private void rexEditBoxMaxShearForElement_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;

            if (rexEditBoxMaxShearForElement.ControlState == REX.Controls.Common.EControlState.Okay && rexEditBoxMaxShearForElement.Text != "")
            {
                data.MaxShearForElement = this.ThisExtension.DFM.GetDataBase("MaxShearForElement");
            }
            else
            {
                this.ThisExtension.DFM.SetDataBase("MaxShearForElement", data.MaxShearForElement);
            }
        }
    }
}
