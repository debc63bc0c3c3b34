/*
 * A WinForms panel that shows the beams listed in the extension's shared Data object and edits a
 * few analysis settings stored in that same object. The constructor builds the controls, registers
 * the two edit boxes with the DFM unit manager under the keys "MaxTolerance" and
 * "NumOfDivisionPoints", and then fills the grid, the count labels and the ductility radio buttons
 * from Data. SetDialog copies the Data values into those keys, and the edit and radio handlers
 * copy user changes back and clear the result-updated flags in Data. CreateNotes copies the grid
 * rows into an HTML table.
 */
using System;
using System.Windows.Forms;
using DM2008Steel.DM2008GlobalFunctions;
using REX.Common;

namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
    public class SubControlBeamList : REXExtensionControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxStatistics;
        private System.Windows.Forms.Label labelSLVCombinations;
        private System.Windows.Forms.Label labelTotalBeams;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dataGridViewMRFBeams;
        private System.Windows.Forms.Label labelSelectedSeismicCombination;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBoxDirection;
        private REX.Controls.Forms.REXEditBox rexEditBoxPointDivision;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private REX.Controls.Forms.REXEditBox rexEditBoxMaxDirTolerance;
        private System.Windows.Forms.GroupBox groupBoxStructureDuctility;
        private System.Windows.Forms.RadioButton radioButtonDcutilityClassCDB;
        private System.Windows.Forms.RadioButton radioButtonDuctilityClassCDA;

        /// <summary>
        /// InitializeComponent must run first, because AddUnitObject needs the edit boxes to exist.
        /// The accepted ranges are 0.0001 to 0.1 for the tolerance and 3 to 100 for the division
        /// points. The constructor does not put values into the edit boxes; SetDialog copies them
        /// from Data.
        /// </summary>
        public SubControlBeamList(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            ThisExtension.DFM.AddUnitObject(
                rexEditBoxMaxDirTolerance, "MaxTolerance", Autodesk.REX.Framework.EUnitType.UT_NUMBER, 1);

            ThisExtension.DFM.AddUnitObject(
                rexEditBoxPointDivision, "NumOfDivisionPoints", Autodesk.REX.Framework.EUnitType.UT_INTEGER, 1);

            ThisExtension.DFM.SetBaseMinValue("MaxTolerance", true, 0.0001);
            ThisExtension.DFM.SetBaseMaxValue("MaxTolerance", true, 0.1);
            ThisExtension.DFM.SetBaseMinValue("NumOfDivisionPoints", true, 3);
            ThisExtension.DFM.SetBaseMaxValue("NumOfDivisionPoints", true, 100);

            // Columns must exist before AddDefiniedMRFBeam adds rows, because each row's values
            // are placed by column position.
            AddDataGridViewColumns();
            AddDefiniedMRFBeam();
            UpdateTotalMRFBeams();
            UpdateSLVCombinationsCount();
            UpdateRadioButton();

        }

        /// <summary>
        /// Gets the this extension.
        /// </summary>
        /// <value>
        /// This extension.
        /// </value>
        internal Extension ThisMainExtension
        {
            // A cast exception is thrown if ThisExtension is not an Extension.
            get { return ((Extension)ThisExtension); }
        }


        /// <summary>
        /// The key strings must match the ones registered in the constructor and read back by the
        /// edit handlers.
        /// </summary>
        public void SetDialog()
        {
            Data d = ((Extension)this.ThisExtension).Data;

            this.ThisExtension.DFM.SetDataBase("MaxTolerance", d.DirectionTolerance);
            this.ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", d.NumOfDivisionPoint);
        }

        /// <summary>
        /// The order of these five columns is relied on by the row arrays from
        /// ToDataGridViewElementSelection, by the HTML table in CreateNotes and by
        /// FindAssociateIndex, which reads Cells[1].
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewMRFBeams);

            //0
            dataGridViewMRFBeams.Columns.Add("ColBeamNum", Resources.Strings.Texts.COLUMN_element_num);
            //1
            dataGridViewMRFBeams.Columns.Add("ColBeamElementType", Resources.Strings.Texts.COLUMN_element_type);
            //2
            dataGridViewMRFBeams.Columns.Add("ColBeamSection", Resources.Strings.Texts.COLUMN_bar_Section);
            //3
            dataGridViewMRFBeams.Columns.Add("ColBeamMaterial", Resources.Strings.Texts.COLUMN_element_material);
            //4
            dataGridViewMRFBeams.Columns.Add("ColBeamLocalZ", Resources.Strings.Texts.COLUMN_element_local_z);

            System.Windows.Forms.DataGridViewColumn col = null;
            for (int i = 0; i < dataGridViewMRFBeams.Columns.Count; i++)
            {
                col = dataGridViewMRFBeams.Columns[i];
                DataGridFormatFunction.FormatColumns(col, false);
                // Column 1 gets 200 pixels and every other column gets 100.
                if (i == 1)
                {
                    col.Width = 200;
                }
                else
                {
                    col.Width = 100;
                }

            }
        }

        /// <summary>
        /// Switches the grid to fill sizing while rows are added and back to none afterwards. Each
        /// beam supplies the cell values for one row.
        /// </summary>
        private void AddDefiniedMRFBeam()
        {

            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFBeams);

            foreach (DM2008Steel.DM2008MRFBeams.MRFBeam b in ThisMainExtension.Data.mrfBeamsVerification.GetMRFBeamList)
            {
                dataGridViewMRFBeams.Rows.Add(b.ToDataGridViewElementSelection());
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFBeams);
        }

        private void UpdateTotalMRFBeams()
        {
            Data d = ((Extension)this.ThisExtension).Data;
            labelTotalBeams.Text = d.mrfBeamsVerification.GetMRFBeamList.Count.ToString();
        }

        private void UpdateSLVCombinationsCount()
        {
            Data d = ((Extension)this.ThisExtension).Data;
            labelSLVCombinations.Text = d.slvCombinationsList.Count.ToString();
            // This label shows totalSeismicCombinations, which is a separate value from the length
            // of slvCombinationsList.
            labelSelectedSeismicCombination.Text = d.totalSeismicCombinations.ToString();
        }
        
        private void UpdateRadioButton()
        {
            Data d = ((Extension)this.ThisExtension).Data;

            // Any ductility type other than CDA checks the CDB button. Setting Checked raises
            // CheckedChanged when the value changes, so the handlers below can run during
            // construction and call SaveToRobot.
            if (d.ductilicyClass.ductilityType == DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType.CDA)
            {
                radioButtonDuctilityClassCDA.Checked = true;
            }
            else
            {
                radioButtonDcutilityClassCDB.Checked = true;
            }
        }

        #region Find Data
        /// <summary>
        /// Returns the position in the beam list of the first beam whose Definition equals the text
        /// in grid column 1, or -1 if no beam matches. For a list A, B, C and a cell holding "B",
        /// the result is 1; if names repeat, the first match wins.
        /// </summary>
        private int FindAssociateIndex(DataGridViewRow row)
        {
            Data d = ((Extension)this.ThisExtension).Data;

            int index = 0;
            string beamName = (string)row.Cells[1].Value;
            foreach (DM2008Steel.DM2008MRFBeams.MRFBeam b in d.mrfBeamsVerification.GetMRFBeamList)
            {
                if (b.Definition == beamName)
                {
                    return (index);
                }
                index++;
            }
            return -1;
        }
        #endregion

        #region TextBox

        /// <summary>
        /// Data is updated only when the box state is CS_ENTERED and its text is not empty.
        /// BeamResultsUpdated is cleared in every case, even when nothing was copied.
        /// </summary>
        private void rexEditBoxMaxDirTolerance_TextChanged(object sender, EventArgs e)
        {
            Data d = ((Extension)this.ThisExtension).Data;

            if ((rexEditBoxMaxDirTolerance.ControlState == REX.Controls.Common.EControlState.CS_ENTERED) &&
                (rexEditBoxMaxDirTolerance.Text != ""))
            {
                d.DirectionTolerance = this.ThisExtension.DFM.GetDataBase("MaxTolerance");

            }
            d.BeamResultsUpdated = false;
        }

        private void rexEditBoxPointDivision_TextChanged(object sender, EventArgs e)
        {
            Data d = ((Extension)this.ThisExtension).Data;

            if ((rexEditBoxPointDivision.ControlState == REX.Controls.Common.EControlState.CS_ENTERED) &&
                (rexEditBoxPointDivision.Text != ""))
            {
                // The DFM value is a double, and the cast truncates it toward zero; the 3 to 100
                // range comes from the DFM limits set in the constructor.
                d.NumOfDivisionPoint = (int)(this.ThisExtension.DFM.GetDataBase("NumOfDivisionPoints"));

            }
            d.BeamResultsUpdated = false;
        }

        /// <summary>
        /// On leaving the box, an accepted value is stored in Data. Otherwise the last value held
        /// in Data is written back into the box. For example, if the user clears the text and Data
        /// holds 0.01, the box shows 0.01 again.
        /// </summary>
        private void rexEditBoxMaxDirTolerance_Leave(object sender, EventArgs e)
        {
            Data d = ((Extension)this.ThisExtension).Data;

            if ((rexEditBoxMaxDirTolerance.ControlState == REX.Controls.Common.EControlState.CS_ENTERED) &&
                (rexEditBoxMaxDirTolerance.Text != ""))
            {
                d.DirectionTolerance = this.ThisExtension.DFM.GetDataBase("MaxTolerance");
            }
            else
            {
                this.ThisExtension.DFM.SetDataBase("MaxTolerance", d.DirectionTolerance);
            }
            d.BeamResultsUpdated = false;
        }

        /// <summary>
        /// Works like the tolerance Leave handler, but for the integer division count.
        /// </summary>
        private void rexEditBoxPointDivision_Leave(object sender, EventArgs e)
        {
            Data d = ((Extension)this.ThisExtension).Data;

            if ((rexEditBoxPointDivision.ControlState == REX.Controls.Common.EControlState.CS_ENTERED) &&
                (rexEditBoxPointDivision.Text != ""))
            {
                d.NumOfDivisionPoint = (int)(this.ThisExtension.DFM.GetDataBase("NumOfDivisionPoints"));

            }
            else
            {
                this.ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", d.NumOfDivisionPoint);
            }
            d.BeamResultsUpdated = false;
        }

        #endregion

        #region Radio Button

        /// <summary>
        /// When the selection moves from CDB to CDA, both handlers run. The handler for the button
        /// being unchecked leaves the type unchanged but still calls SaveToRobot and clears the
        /// flags, so one switch saves twice.
        /// </summary>
        private void radioButtonDuctilityClassCDA_CheckedChanged(object sender, EventArgs e)
        {
            Data d = ((Extension)this.ThisExtension).Data;

            if (radioButtonDuctilityClassCDA.Checked)
            {
                d.ductilicyClass.ductilityType = DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType.CDA;
                
            }
            d.BeamResultsUpdated = false;
            d.ColumnsResultsUpdated = false;
            // The ductility choice affects beams, columns and nodes, so all three result flags are
            // cleared.
            d.ductilicyClass.SaveToRobot();

            d.NodesResultsUpdated = false;
        }

        private void radioButtonDcutilityClassCDB_CheckedChanged(object sender, EventArgs e)
        {
            Data d = ((Extension)this.ThisExtension).Data;

            if (radioButtonDcutilityClassCDB.Checked)
            {
                d.ductilicyClass.ductilityType = DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType.CDB;
                
            }
            d.BeamResultsUpdated = false;
            d.ColumnsResultsUpdated = false;
            d.ductilicyClass.SaveToRobot();

            d.NodesResultsUpdated = false;
        }
        #endregion

        /// <summary>
        /// Builds the table from the grid contents, not directly from Data. Cell indexes are
        /// 1-based, so the header fills row 1 and the grid rows fill rows 2 onward: the third grid
        /// row becomes table row 4.
        /// </summary>
        public void CreateNotes(ROHTMLLib.IXHTMLDocument Doc)
        {
            ROHTMLLib.IXHTMLElement root = Doc.Body;

            //Header
            root.AddHeader(1, Resources.Strings.Texts.Title_MRF_Beams).AddAttribute("align", "center");

            root.AddLineBreak();

            ROHTMLLib.IXHTMLElement bq = root.AddBlockquote("");

            ROHTMLLib.IXHTMLTable MyTable = bq.AddTable();
            MyTable.Columns = 5;
            MyTable.AddRow();

            //0
            MyTable.Cell[1, 1].AddText(Resources.Strings.Texts.COLUMN_element_num);
            //1
            MyTable.Cell[1, 2].AddText(Resources.Strings.Texts.COLUMN_element_type);
            //2
            MyTable.Cell[1, 3].AddText(Resources.Strings.Texts.COLUMN_bar_Section);
            //3
            MyTable.Cell[1, 4].AddText(Resources.Strings.Texts.COLUMN_element_material);
            //4
            MyTable.Cell[1, 5].AddText(Resources.Strings.Texts.COLUMN_element_local_z);

            // count tracks the table row to fill and stays in step with the AddRow calls.
            int count = 2;
            foreach (DataGridViewRow r in dataGridViewMRFBeams.Rows)
            {
                MyTable.AddRow();
                MyTable.Cell[count, 1].AddText(r.Cells[0].Value.ToString());
                MyTable.Cell[count, 2].AddText(r.Cells[1].Value.ToString());
                MyTable.Cell[count, 3].AddText(r.Cells[2].Value.ToString());
                MyTable.Cell[count, 4].AddText(r.Cells[3].Value.ToString());
                MyTable.Cell[count, 5].AddText(r.Cells[4].Value.ToString());

                count += 1;
            }

            // The preset format is applied after every row has been added, so the styling covers
            // the whole table.
            MyTable.AutoFormat(ROHTMLLib.ROHTMLTableFormats.rtfLateHarvest2);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container only on an explicit dispose; the base class
            // then releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid blocks adding and deleting rows by the user, so its rows come
        /// only from AddDefiniedMRFBeam. Both edit boxes use CT_DOUBLE with zero range fields; the
        /// limits are set through DFM in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlBeamList));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxStatistics = new System.Windows.Forms.GroupBox();
            this.labelSelectedSeismicCombination = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelSLVCombinations = new System.Windows.Forms.Label();
            this.labelTotalBeams = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewMRFBeams = new System.Windows.Forms.DataGridView();
            this.groupBoxDirection = new System.Windows.Forms.GroupBox();
            this.rexEditBoxPointDivision = new REX.Controls.Forms.REXEditBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rexEditBoxMaxDirTolerance = new REX.Controls.Forms.REXEditBox();
            this.groupBoxStructureDuctility = new System.Windows.Forms.GroupBox();
            this.radioButtonDcutilityClassCDB = new System.Windows.Forms.RadioButton();
            this.radioButtonDuctilityClassCDA = new System.Windows.Forms.RadioButton();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMRFBeams)).BeginInit();
            this.groupBoxDirection.SuspendLayout();
            this.groupBoxStructureDuctility.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.AccessibleDescription = null;
            this.groupBoxStatistics.AccessibleName = null;
            resources.ApplyResources(this.groupBoxStatistics, "groupBoxStatistics");
            this.groupBoxStatistics.BackgroundImage = null;
            this.groupBoxStatistics.Controls.Add(this.labelSelectedSeismicCombination);
            this.groupBoxStatistics.Controls.Add(this.label4);
            this.groupBoxStatistics.Controls.Add(this.labelSLVCombinations);
            this.groupBoxStatistics.Controls.Add(this.labelTotalBeams);
            this.groupBoxStatistics.Controls.Add(this.label3);
            this.groupBoxStatistics.Controls.Add(this.label2);
            this.groupBoxStatistics.Font = null;
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.TabStop = false;
            // 
            // labelSelectedSeismicCombination
            // 
            this.labelSelectedSeismicCombination.AccessibleDescription = null;
            this.labelSelectedSeismicCombination.AccessibleName = null;
            resources.ApplyResources(this.labelSelectedSeismicCombination, "labelSelectedSeismicCombination");
            this.labelSelectedSeismicCombination.Font = null;
            this.labelSelectedSeismicCombination.Name = "labelSelectedSeismicCombination";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // labelSLVCombinations
            // 
            this.labelSLVCombinations.AccessibleDescription = null;
            this.labelSLVCombinations.AccessibleName = null;
            resources.ApplyResources(this.labelSLVCombinations, "labelSLVCombinations");
            this.labelSLVCombinations.Font = null;
            this.labelSLVCombinations.Name = "labelSLVCombinations";
            // 
            // labelTotalBeams
            // 
            this.labelTotalBeams.AccessibleDescription = null;
            this.labelTotalBeams.AccessibleName = null;
            resources.ApplyResources(this.labelTotalBeams, "labelTotalBeams");
            this.labelTotalBeams.Font = null;
            this.labelTotalBeams.Name = "labelTotalBeams";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // dataGridViewMRFBeams
            // 
            this.dataGridViewMRFBeams.AccessibleDescription = null;
            this.dataGridViewMRFBeams.AccessibleName = null;
            this.dataGridViewMRFBeams.AllowUserToAddRows = false;
            this.dataGridViewMRFBeams.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewMRFBeams, "dataGridViewMRFBeams");
            this.dataGridViewMRFBeams.BackgroundImage = null;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMRFBeams.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewMRFBeams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMRFBeams.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewMRFBeams.Font = null;
            this.dataGridViewMRFBeams.Name = "dataGridViewMRFBeams";
            this.dataGridViewMRFBeams.RowHeadersVisible = false;
            this.dataGridViewMRFBeams.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMRFBeams.RowTemplate.Height = 24;
            // 
            // groupBoxDirection
            // 
            this.groupBoxDirection.AccessibleDescription = null;
            this.groupBoxDirection.AccessibleName = null;
            resources.ApplyResources(this.groupBoxDirection, "groupBoxDirection");
            this.groupBoxDirection.BackgroundImage = null;
            this.groupBoxDirection.Controls.Add(this.rexEditBoxPointDivision);
            this.groupBoxDirection.Controls.Add(this.label7);
            this.groupBoxDirection.Controls.Add(this.label1);
            this.groupBoxDirection.Controls.Add(this.rexEditBoxMaxDirTolerance);
            this.groupBoxDirection.Font = null;
            this.groupBoxDirection.Name = "groupBoxDirection";
            this.groupBoxDirection.TabStop = false;
            // 
            // rexEditBoxPointDivision
            // 
            this.rexEditBoxPointDivision.AccessibleDescription = null;
            this.rexEditBoxPointDivision.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxPointDivision, "rexEditBoxPointDivision");
            this.rexEditBoxPointDivision.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxPointDivision.BackgroundImage = null;
            this.rexEditBoxPointDivision.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxPointDivision.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxPointDivision.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxPointDivision.Complex = false;
            this.rexEditBoxPointDivision.ComplexSpaceSeparator = false;
            this.rexEditBoxPointDivision.ComplexUnitOnEnd = false;
            this.rexEditBoxPointDivision.CorrectValue = "";
            this.rexEditBoxPointDivision.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
            this.rexEditBoxPointDivision.Epsilon = 0D;
            this.rexEditBoxPointDivision.Font = null;
            this.rexEditBoxPointDivision.InvalidCharacters = "";
            this.rexEditBoxPointDivision.MaxTokens = 0;
            this.rexEditBoxPointDivision.MinTokens = 0;
            this.rexEditBoxPointDivision.Name = "rexEditBoxPointDivision";
            this.rexEditBoxPointDivision.OnDisableAction = REX.Controls.Common.EOnDisable.OD_NOTHING;
            this.rexEditBoxPointDivision.OriginalTextOnEnter = false;
            this.rexEditBoxPointDivision.RangeMax = 0D;
            this.rexEditBoxPointDivision.RangeMin = 0D;
            this.rexEditBoxPointDivision.RememberCorrect = false;
            this.rexEditBoxPointDivision.RoundingFractional = REX.Controls.Common.EFractialRound.FR_ROUND;
            this.rexEditBoxPointDivision.RoundingIncrement = 1E-08D;
            this.rexEditBoxPointDivision.Separator = ".";
            this.rexEditBoxPointDivision.TextChanged += new System.EventHandler(this.rexEditBoxPointDivision_TextChanged);
            this.rexEditBoxPointDivision.Leave += new System.EventHandler(this.rexEditBoxPointDivision_Leave);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // rexEditBoxMaxDirTolerance
            // 
            this.rexEditBoxMaxDirTolerance.AccessibleDescription = null;
            this.rexEditBoxMaxDirTolerance.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxMaxDirTolerance, "rexEditBoxMaxDirTolerance");
            this.rexEditBoxMaxDirTolerance.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxMaxDirTolerance.BackgroundImage = null;
            this.rexEditBoxMaxDirTolerance.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxMaxDirTolerance.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxMaxDirTolerance.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxMaxDirTolerance.Complex = false;
            this.rexEditBoxMaxDirTolerance.ComplexSpaceSeparator = false;
            this.rexEditBoxMaxDirTolerance.ComplexUnitOnEnd = false;
            this.rexEditBoxMaxDirTolerance.CorrectValue = "";
            this.rexEditBoxMaxDirTolerance.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
            this.rexEditBoxMaxDirTolerance.Epsilon = 0D;
            this.rexEditBoxMaxDirTolerance.Font = null;
            this.rexEditBoxMaxDirTolerance.InvalidCharacters = "";
            this.rexEditBoxMaxDirTolerance.MaxTokens = 0;
            this.rexEditBoxMaxDirTolerance.MinTokens = 0;
            this.rexEditBoxMaxDirTolerance.Name = "rexEditBoxMaxDirTolerance";
            this.rexEditBoxMaxDirTolerance.OnDisableAction = REX.Controls.Common.EOnDisable.OD_NOTHING;
            this.rexEditBoxMaxDirTolerance.OriginalTextOnEnter = false;
            this.rexEditBoxMaxDirTolerance.RangeMax = 0D;
            this.rexEditBoxMaxDirTolerance.RangeMin = 0D;
            this.rexEditBoxMaxDirTolerance.RememberCorrect = false;
            this.rexEditBoxMaxDirTolerance.RoundingFractional = REX.Controls.Common.EFractialRound.FR_ROUND;
            this.rexEditBoxMaxDirTolerance.RoundingIncrement = 1E-08D;
            this.rexEditBoxMaxDirTolerance.Separator = ".";
            this.rexEditBoxMaxDirTolerance.TextChanged += new System.EventHandler(this.rexEditBoxMaxDirTolerance_TextChanged);
            this.rexEditBoxMaxDirTolerance.Leave += new System.EventHandler(this.rexEditBoxMaxDirTolerance_Leave);
            // 
            // groupBoxStructureDuctility
            // 
            this.groupBoxStructureDuctility.AccessibleDescription = null;
            this.groupBoxStructureDuctility.AccessibleName = null;
            resources.ApplyResources(this.groupBoxStructureDuctility, "groupBoxStructureDuctility");
            this.groupBoxStructureDuctility.BackgroundImage = null;
            this.groupBoxStructureDuctility.Controls.Add(this.radioButtonDcutilityClassCDB);
            this.groupBoxStructureDuctility.Controls.Add(this.radioButtonDuctilityClassCDA);
            this.groupBoxStructureDuctility.Font = null;
            this.groupBoxStructureDuctility.Name = "groupBoxStructureDuctility";
            this.groupBoxStructureDuctility.TabStop = false;
            // 
            // radioButtonDcutilityClassCDB
            // 
            this.radioButtonDcutilityClassCDB.AccessibleDescription = null;
            this.radioButtonDcutilityClassCDB.AccessibleName = null;
            resources.ApplyResources(this.radioButtonDcutilityClassCDB, "radioButtonDcutilityClassCDB");
            this.radioButtonDcutilityClassCDB.BackgroundImage = null;
            this.radioButtonDcutilityClassCDB.Font = null;
            this.radioButtonDcutilityClassCDB.Name = "radioButtonDcutilityClassCDB";
            this.radioButtonDcutilityClassCDB.TabStop = true;
            this.radioButtonDcutilityClassCDB.UseVisualStyleBackColor = true;
            this.radioButtonDcutilityClassCDB.CheckedChanged += new System.EventHandler(this.radioButtonDcutilityClassCDB_CheckedChanged);
            // 
            // radioButtonDuctilityClassCDA
            // 
            this.radioButtonDuctilityClassCDA.AccessibleDescription = null;
            this.radioButtonDuctilityClassCDA.AccessibleName = null;
            resources.ApplyResources(this.radioButtonDuctilityClassCDA, "radioButtonDuctilityClassCDA");
            this.radioButtonDuctilityClassCDA.BackgroundImage = null;
            this.radioButtonDuctilityClassCDA.Font = null;
            this.radioButtonDuctilityClassCDA.Name = "radioButtonDuctilityClassCDA";
            this.radioButtonDuctilityClassCDA.TabStop = true;
            this.radioButtonDuctilityClassCDA.UseVisualStyleBackColor = true;
            this.radioButtonDuctilityClassCDA.CheckedChanged += new System.EventHandler(this.radioButtonDuctilityClassCDA_CheckedChanged);
            // 
            // SubControlBeamList
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxStructureDuctility);
            this.Controls.Add(this.groupBoxDirection);
            this.Controls.Add(this.groupBoxStatistics);
            this.Controls.Add(this.dataGridViewMRFBeams);
            this.Font = null;
            this.Name = "SubControlBeamList";
            this.groupBoxStatistics.ResumeLayout(false);
            this.groupBoxStatistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMRFBeams)).EndInit();
            this.groupBoxDirection.ResumeLayout(false);
            this.groupBoxDirection.PerformLayout();
            this.groupBoxStructureDuctility.ResumeLayout(false);
            this.groupBoxStructureDuctility.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
