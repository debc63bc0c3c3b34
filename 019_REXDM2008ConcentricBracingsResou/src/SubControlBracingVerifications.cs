/*
 * A WinForms control that runs the concentric-bracing and storey verifications held in the
 * extension's shared Data object and shows the results. The combo box writes two mode flags into
 * Data. The calculate button reads those flags, runs CheckConcentricBracings, fills one grid row
 * per bracing, and sets the omega and storey pass/fail labels and icons and the warnings text.
 * Grid rows exist only after a calculation in a mode that checks bracings. A double-click on a row
 * and the public CreateNotes export both need those rows, because each row is matched back to a
 * bracing through its first cell and GetBracing.
 */
using System;
using System.Windows.Forms;
using REX.DM2008ConcentricBracings.Resources.Strings;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008ConcentricBracingFrames;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using REX.DM2008ConcentricBracings.Resources.Other;

namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    /// <summary>
    /// Every member reads and writes the same Data object, reached through ThisMainExtension. Mode
    /// flags and results therefore live in Data, not in fields of this control, and are shared with
    /// any other code that holds that Data.
    /// </summary>
    public class SubControlBracingVerifications : REX.Common.REXExtensionControl
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls that the later steps touch
        /// and attaches the event handlers. Because the handlers are already attached, setting the
        /// selection in InitializeComboBox also raises comboBoxVerifications_SelectedIndexChanged.
        /// </summary>
        public SubControlBracingVerifications(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            AddDataGridViewColumns();

            InitializeComboBox();

            InitializeTextsImages();

        }

        /// <summary>
        /// Casts the base class's ThisExtension to Extension on every access. If the extension
        /// passed to the constructor is of another type, the cast throws InvalidCastException.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }

        #endregion

        #region INITIALISATION
        /// <summary>
        /// Builds eight columns whose position matters. The double-click handler and CreateNotes
        /// read cells by index: 0 is the definition, 2 the section, 3 the class, 4 the material, 5
        /// the Ned/Npl ratio, 6 λy and 7 λz. The names passed to Columns.Add do not match these
        /// headers and are never used to look up cells.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(this.dataGridViewBracingsVerifications);
            DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewBracingsVerifications);

            // Column 0 holds the key that GetBracing compares with each bracing's Definition.
            this.dataGridViewBracingsVerifications.Columns.Add("ColBracingStorey", Texts.COLUMN_element_num);
            // Column 1 is an image column built from a DataGridViewImageCell template, with an
            // empty header.
            var iconColumn = new DataGridViewColumn(new DataGridViewImageCell());
            iconColumn.HeaderText = "";
            this.dataGridViewBracingsVerifications.Columns.Add(iconColumn);
            int idx = 0;
            char lambda = 'λ';

            this.dataGridViewBracingsVerifications.Columns.Add("ColBracingNum", Texts.COLUMN_element_section);
            this.dataGridViewBracingsVerifications.Columns.Add("ColBracingSection", Texts.COLUMN_element_section_class);
            this.dataGridViewBracingsVerifications.Columns.Add("ColBracingElementType", Texts.COLUMN_element_material);
            this.dataGridViewBracingsVerifications.Columns.Add("ColBracingNedOnNplrd", Texts.COLUMN_element_Ned_on_Nplrd);
            // Columns.Add returns the new column's index. That index is used to replace the
            // resource header with λ plus the axis letter, for example "λy".
            idx = this.dataGridViewBracingsVerifications.Columns.Add("ColBracingMaterial", Texts.COLUMN_landay);
            this.dataGridViewBracingsVerifications.Columns[idx].HeaderText = lambda + "y";
            idx = this.dataGridViewBracingsVerifications.Columns.Add("ColBracingMaterial", Texts.COLUMN_landaz);
            this.dataGridViewBracingsVerifications.Columns[idx].HeaderText = lambda + "z";


            DataGridViewColumn column = null;
            // Runs over all eight columns: index 1 gets 22 px and every other column gets 102 px
            // before the final auto-resize shrinks them where possible.
            for (int i = 0; i < this.dataGridViewBracingsVerifications.Columns.Count; i++)
            {
                column = this.dataGridViewBracingsVerifications.Columns[i];
                DataGridFormatFunction.FormatColumns(column, false);
                if (i==1)
                {
                    // FormatColumns gives every column a minimum of 50; the icon column is narrower.
                    column.MinimumWidth = 22;
                    column.Width = 22;
                }
                else
	            {
                    column.Width = 102;
	            }
                // Automatic sorting is set here only on columns 4, 6 and 7; the other columns keep
                // whatever FormatColumns gave them.
                switch (i)
                {
                    case 4: // column "Material"
                    case 6: // column lambda y
                    case 7: // column lambda z
                        {
                            column.SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        break;

                    default:
                        break;
                }
            }
            // Set the AutoSizeMode to None. This prevents the user from resizing the columns
            DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewBracingsVerifications);
            // Let Widths be reduced if possible
            this.dataGridViewBracingsVerifications.AutoResizeColumns();
        }

        /// <summary>
        /// Puts the Ω symbol in the group box caption and shows "n.a." with both icons hidden.
        /// buttonCalculation_Click restores this same state at the start of every run.
        /// </summary>
        private void InitializeTextsImages()
        {
            char omega = 'Ω';
            groupBoxOmega.Text = omega.ToString();
            labelDeltaOmegaVal.Text = "n.a.";
            labelOmegaVerified.Text = "n.a.";
            pictureBoxOmega.Visible = false;

            labelStoreysVerified.Text = "n.a.";
            pictureBoxStoreys.Visible = false;
                 
        }

        /// <summary>
        /// The item order fixes the mode mapping in comboBoxVerifications_SelectedIndexChanged: 0
        /// checks bracings and storeys, 1 checks bracings only, 2 checks storeys only.
        /// </summary>
        private void InitializeComboBox()
        {
            // to keep the same index as in radiobuttons panel
            comboBoxVerifications.Items.Add(DM2008ConcentricBracings.Resources.Strings.Texts.ComboBoxBracingsStoreys);
            comboBoxVerifications.Items.Add(DM2008ConcentricBracings.Resources.Strings.Texts.ComboBoxBracings);
            comboBoxVerifications.Items.Add(DM2008ConcentricBracings.Resources.Strings.Texts.ComboBoxStoreys);
            // Moving from no selection to index 0 raises SelectedIndexChanged, which sets the same
            // two flags. The explicit writes below leave Data in mode 0 either way.
            comboBoxVerifications.SelectedIndex = 0;

            Data tmpData = ThisMainExtension.Data;
            tmpData.CheckOnlyStoreys = false;
            tmpData.CheckStoreys = true;
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// creates the HTML report
        /// </summary>
        private void dataGridViewBracingsVerifications_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // RowIndex is -1 when a column header is double-clicked, so only data rows produce
            // notes.
            int targetRowIndex = e.RowIndex;
            if (e.RowIndex != -1)
            {

                Data hData = ThisMainExtension.Data;
                // The first cell holds the key that GetBracing looks up.
                String definition = this.dataGridViewBracingsVerifications.Rows[targetRowIndex].Cells[0].Value.ToString();

                // The note file is written to the REX user location, under the same file name for
                // every row.
                string fullPath = hData.ThisExtension.GetREXEnvironment().GetUserLocation() + @"\DM2008Notes.mht";

                // The path of DM2008Notes.dll in this assembly's folder is passed to
                // ExternalNotes.DisplayNotes only after CreateNotes has saved the note file.
                string assemblyPath = GetAssemblyPath();
                assemblyPath = assemblyPath + @"\DM2008Notes.dll";

                CreateNotes(fullPath, GetBracing(definition));

                ExternalNotes.DisplayNotes(assemblyPath);

            }
        }

        /// <summary>
        /// calculate the Omega values and display it in the DataGridView
        /// </summary>
        private void buttonCalculation_Click(object sender, EventArgs e)
        {

            // All indicators are reset to "n.a." first. A mode that skips a check then shows
            // "n.a." for it instead of the previous run's result. The button stays disabled until
            // the end of the handler.
            this.buttonCalculation.Enabled = false;
            this.labelDeltaOmegaVal.Text = "n.a.";
            this.labelOmegaVerified.Text = "n.a.";
            pictureBoxOmega.Visible = false;
            this.labelStoreysVerified.Text = "n.a.";
            pictureBoxStoreys.Visible = false;

            // The grid is emptied and put into fill mode while rows are added; the final sizing
            // happens at the end of the handler.
            this.dataGridViewBracingsVerifications.Rows.Clear();
            DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewBracingsVerifications);

            Data tmpData = ThisMainExtension.Data;

            // Each run gets a fresh message manager in Data.
            tmpData.messageManager = new BarMessageManager();

            // The progress window opens over the parent window, is handed to the check, and is
            // hidden once the results are displayed.
            IREXProgress irep = ThisExtension.System.SystemBase.Tools.Progress;
            irep.Show(ThisExtension.GetWindowForParent());
            // The third argument is true in modes 0 and 1 (bracings are checked). The fourth
            // argument is true in modes 0 and 2 (storeys are checked).
            tmpData.concentricBracingVerifications.CheckConcentricBracings(
                tmpData.NumOfDivisionPoint,
                tmpData.storeyList,
                !tmpData.CheckOnlyStoreys,
                tmpData.CheckStoreys,
                tmpData.DirectionTolerance,
                irep,
                tmpData.ConsiderSignForTensionBracings);

            // True with three or more storeys: a Count of 3 gives true and a Count of 2 gives
            // false. The value is passed to each row's formatting.
            bool dmorethan2 = tmpData.storeyList.Count > 2;

            // In storeys-only mode no rows are added, so the grid stays empty from the Clear
            // above.
            if (!tmpData.CheckOnlyStoreys)
            {
                // Rows are appended from the X list, then the V list, then the diagonal list, the
                // same order in which GetBracing searches.
                foreach (DM2008ConcentricBracing theBracing in tmpData.concentricBracingVerifications.XConcentricBracingList)
                {
                    this.dataGridViewBracingsVerifications.Rows.Add(theBracing.ToDataGridViewResults(dmorethan2, ThisExtension.Units));
                }
                foreach (DM2008ConcentricBracing theBracing in tmpData.concentricBracingVerifications.VConcentricBracingList)
                {
                    this.dataGridViewBracingsVerifications.Rows.Add(theBracing.ToDataGridViewResults(dmorethan2, ThisExtension.Units));
                }
                foreach (DM2008ConcentricBracing theBracing in tmpData.concentricBracingVerifications.DiagonalConcentricBracingList)
                {
                    this.dataGridViewBracingsVerifications.Rows.Add(theBracing.ToDataGridViewResults(dmorethan2, ThisExtension.Units));
                }

                // to be used for storeys formulas
                tmpData.BracingFirstCalculationDone = true;
                // Both flags are set only when bracings were computed; a storeys-only run leaves
                // them unchanged.
                tmpData.ResultsUpdated = true;
                // get omega verification
                pictureBoxOmega.Visible = true;
                if (tmpData.concentricBracingVerifications.OmegaVerified)
                {
                    pictureBoxOmega.Image = Images.Verified;
                }
                else
                {
                    pictureBoxOmega.Image = Images.NotVerified;
                }
                
                // The largest omega deviation is formatted as a percentage using the extension's
                // units.
                this.labelDeltaOmegaVal.Text = FormatFunctions.FormatValue(ThisExtension.Units, tmpData.concentricBracingVerifications.GetMaxDeltaOmegaPercent, EUnitType.kUT_PERCENT, false);
                this.labelOmegaVerified.Text = (tmpData.concentricBracingVerifications.OmegaVerified) ? Texts.Verified : Texts.NotVerified;
            }
            else
            {
                // In storeys-only mode the omega icon is hidden and its image is cleared, so no
                // earlier result remains attached.
                pictureBoxOmega.Visible = false;
                pictureBoxOmega.Image = null;
                this.labelDeltaOmegaVal.Text = "n.a.";
                this.labelOmegaVerified.Text = "n.a.";
            }

            // get storeys verification, if asked
            if (tmpData.CheckStoreys)
            {
                // When CheckStoreys is false this block is skipped and the storey label keeps the
                // "n.a." set at the top.
                this.labelStoreysVerified.Text = (tmpData.concentricBracingVerifications.StoreysVerified) ? Texts.Verified : Texts.NotVerified;
                this.pictureBoxStoreys.Visible = true;
                if (tmpData.concentricBracingVerifications.StoreysVerified)
                {
                    this.pictureBoxStoreys.Image = Images.Verified;
                }
                else
                {
                    this.pictureBoxStoreys.Image = Images.NotVerified;
                }
            }
            // Mark the calculation as finished
            irep.Hide();

            // Runs after the progress window is hidden and may switch the tab control to the
            // warnings page.
            UpdateWarningsMessage();
            // Select the graphic layout L3
            if (tmpData.CheckOnlyStoreys)
            {
                ThisExtension.Layout.SelectLayout("L3");
            }

            // Set the AutoSizeMode to None. This prevents the user from resizing the columns
            DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewBracingsVerifications);
            // Let Widths be reduced if possible
            this.dataGridViewBracingsVerifications.AutoResizeColumns();

            // The button is enabled again and FormDeactivated is cleared after each completed run.
            buttonCalculation.Enabled = true;
            tmpData.FormDeactivated = false;
        }

        #endregion

        #region PRIVATE FUNCTIONS

        /// <summary>
        /// Update the warnings message from the verification object
        /// </summary>
        private void UpdateWarningsMessage()
        {
            // The box is cleared on every call. If the warning text is empty, the box stays empty
            // and the selected tab is not changed.
            this.richTextBoxWarnings.Clear();

            Data tmpData = ThisMainExtension.Data;

            String theWarning = tmpData.concentricBracingVerifications.Warnings;

            if (theWarning != "")
            {
                this.richTextBoxWarnings.Text = theWarning;
                // Tab index 1 is tabPage2, which holds richTextBoxWarnings.
                this.tabControlVerifications.SelectedIndex = 1;
            }

        }

        /// <summary>
        /// Get a bracing in the concentricBracing verification list with its definition
        /// </summary>
        private DM2008ConcentricBracing GetBracing(String definition)
        {
            // Searches the X list, then the V list, then the diagonal list. The first bracing
            // whose Definition equals the key is returned; if none matches, the result is null.
            Data tmpData = ThisMainExtension.Data;
            foreach (DM2008ConcentricBracing bracing in tmpData.concentricBracingVerifications.XConcentricBracingList)
            {
                if (bracing.Definition == definition)
                {
                    return bracing;
                }
            }
            foreach (DM2008ConcentricBracing bracing in tmpData.concentricBracingVerifications.VConcentricBracingList)
            {
                if (bracing.Definition == definition)
                {
                    return bracing;
                }
            }
            foreach (DM2008ConcentricBracing bracing in tmpData.concentricBracingVerifications.DiagonalConcentricBracingList)
            {
                if (bracing.Definition == definition)
                {
                    return bracing;
                }
            }

            return null;
        }

        private string GetAssemblyPath()
        {

            // CodeBase is a URI string. UriBuilder.Path returns its path part still escaped, so
            // UnescapeDataString turns sequences such as %20 back into spaces before
            // GetDirectoryName drops the file name.
            UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            return System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));

        }

        /// <summary>
        /// Create REX notes
        /// </summary>
        /// <param name="fullPath"></param>
        /// <param name="bracing"></param>
        private void CreateNotes(string fullPath, DM2008ConcentricBracing bracing)
        {
            // The document comes from the extension, is filled by the bracing, is saved as a
            // single file, and only then is released.
            Data tmpData = ThisMainExtension.Data;

            var noteDoc = tmpData.ThisExtension.ROHTMLDocument();
            // The storey flag here comes from storeyList.MoreThanTwoStoreys, while the grid rows
            // use storeyList.Count > 2.
            bracing.CreateNotes(noteDoc, tmpData.storeyList.MoreThanTwoStoreys, ThisExtension.Units);
            noteDoc.SaveAsSingleFile(fullPath);
            tmpData.ThisExtension.ROHTMLReleaseDocument();
        }


        #endregion

        #region COMBOBOX EVENTS

        /// <summary>
        /// populate the bracing form object on selection of the verification mode
        /// </summary>
        private void comboBoxVerifications_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 sets (CheckOnlyStoreys false, CheckStoreys true), index 1 sets (false,
            // false), and any other index sets (true, true). The combination "only storeys"
            // without "check storeys" is never produced here.
            Data tmpData = ThisMainExtension.Data;
            // Storeys and bracings calculation 
            if (comboBoxVerifications.SelectedIndex == 0)
            {
                tmpData.CheckOnlyStoreys = false;
                tmpData.CheckStoreys = true;
            }
            // Bracings calculation (with notional beams calculation)
            else if (comboBoxVerifications.SelectedIndex == 1)
            {
                tmpData.CheckOnlyStoreys = false;
                tmpData.CheckStoreys = false;
            }
            // Storeys calculation only
            else
            {
                tmpData.CheckOnlyStoreys = true;
                tmpData.CheckStoreys = true;
            }
        }

        #endregion


        #region MODEL CREATION FOR HTML EXPORT

        /// <summary>
        /// Create the notes model
        /// </summary>
        /// <param name="Doc"></param>
        public void CreateNotes(ROHTMLLib.IXHTMLDocument Doc)
        {
            // Body element
            ROHTMLLib.IXHTMLElement body = Doc.Body;

            // Title
            ROHTMLLib.IXHTMLElement title = body.AddHeader(1, DM2008ConcentricBracings.Resources.Strings.Texts.Title_CBF_Links);

            // Center the title
            title.AddAttribute("align", "center");

            // Add a line break to add some spaces
            body.AddLineBreak();


            // Add a table
            ROHTMLLib.IXHTMLTable tabl = body.AddBlockquote("").AddTable();

            // set the number of columns
            tabl.Columns = 8;
            // Row 1 holds the headers. get_Cell is addressed from 1 in both row and column, so the
            // header cells run from (1,1) to (1,8).
            tabl.AddRow();

            // Fill the header
            tabl.get_Cell(1, 1).AddText(DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_num);
            // Left blank to line up with the grid's unlabelled icon column.
            tabl.get_Cell(1, 2).AddText("");
            tabl.get_Cell(1, 3).AddText(DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_section);
            tabl.get_Cell(1, 4).AddText(DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_section_class);
            // Cell 5 is built in pieces so that "ed" and "pl,rd" appear as subscripts of the two N
            // terms.
            tabl.get_Cell(1, 5).AddText("N");
            tabl.get_Cell(1, 5).AddSubscript("ed");
            tabl.get_Cell(1, 5).AddText("/N");
            tabl.get_Cell(1, 5).AddSubscript("pl,rd");
            tabl.get_Cell(1, 6).AddText(DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_material);
            tabl.get_Cell(1, 7).AddText(DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_landay);
            tabl.get_Cell(1, 8).AddText(DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_landaz);

            // Adding data
            // We begin at line 2 (because line 1 is for the title
            int cptRow = 2;
            string theDefinition;
            // Each grid row from the last calculation becomes one table row. The loop reads
            // whatever the grid currently shows, and it is empty if no bracing calculation has
            // run.
            foreach (DataGridViewRow theRow in this.dataGridViewBracingsVerifications.Rows)
            {
                tabl.AddRow();
                theDefinition = theRow.Cells[0].Value.ToString();
                tabl.get_Cell(cptRow, 1).AddText(theDefinition);
                // The icon is taken from the bracing's Verified value, found through GetBracing,
                // not from the grid's image cell.
                ImagesFunction.AddImageVerified(tabl.get_Cell(cptRow, 2), GetBracing(theDefinition).Verified);
                tabl.get_Cell(cptRow, 3).AddText(theRow.Cells[2].Value.ToString());
                tabl.get_Cell(cptRow, 4).AddText(theRow.Cells[3].Value.ToString());
                // Grid cells 5 and 4 are taken in that order so that the ratio and the material
                // land under table headers 5 and 6.
                tabl.get_Cell(cptRow, 5).AddText(theRow.Cells[5].Value.ToString());
                tabl.get_Cell(cptRow, 6).AddText(theRow.Cells[4].Value.ToString());
                tabl.get_Cell(cptRow, 7).AddText(theRow.Cells[6].Value.ToString());
                tabl.get_Cell(cptRow, 8).AddText(theRow.Cells[7].Value.ToString());
                // Grid row k (counting from 0) is written to table row k + 2.
                cptRow++;
            }

            // Add style
            tabl.AutoFormat(ROHTMLLib.ROHTMLTableFormats.kTF_Arc);
        }



        #endregion


        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Designer fields. InitializeComponent creates and lays them out, taking their text,
        /// position and size from the control's resources.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControlVerifications;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridViewBracingsVerifications;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button buttonCalculation;
        private System.Windows.Forms.RichTextBox richTextBoxWarnings;
        private System.Windows.Forms.ComboBox comboBoxVerifications;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxOmega;
        private System.Windows.Forms.Label labelMaxDeltaOmega;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelDeltaOmegaVal;
        private System.Windows.Forms.PictureBox pictureBoxOmega;
        private System.Windows.Forms.Label labelOmegaVerified;
        private System.Windows.Forms.GroupBox groupBoxStoreys;
        private System.Windows.Forms.PictureBox pictureBoxStoreys;
        private System.Windows.Forms.Label labelStoreysVerified;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// The components container is disposed only when disposing is true and the container
        /// exists; base disposal always follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the double-click, click and selection-changed handlers. It also sets
        /// AllowUserToAddRows to false, so the grid never holds an empty new row whose first cell
        /// would have no Value for the row loops to read.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlBracingVerifications));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlVerifications = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewBracingsVerifications = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBoxWarnings = new System.Windows.Forms.RichTextBox();
            this.buttonCalculation = new System.Windows.Forms.Button();
            this.comboBoxVerifications = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxOmega = new System.Windows.Forms.GroupBox();
            this.pictureBoxOmega = new System.Windows.Forms.PictureBox();
            this.labelOmegaVerified = new System.Windows.Forms.Label();
            this.labelDeltaOmegaVal = new System.Windows.Forms.Label();
            this.labelMaxDeltaOmega = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.groupBoxStoreys = new System.Windows.Forms.GroupBox();
            this.pictureBoxStoreys = new System.Windows.Forms.PictureBox();
            this.labelStoreysVerified = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControlVerifications.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingsVerifications)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBoxOmega.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOmega)).BeginInit();
            this.groupBoxStoreys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStoreys)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlVerifications
            // 
            this.tabControlVerifications.AccessibleDescription = null;
            this.tabControlVerifications.AccessibleName = null;
            resources.ApplyResources(this.tabControlVerifications, "tabControlVerifications");
            this.tabControlVerifications.BackgroundImage = null;
            this.tabControlVerifications.Controls.Add(this.tabPage1);
            this.tabControlVerifications.Controls.Add(this.tabPage2);
            this.tabControlVerifications.Font = null;
            this.tabControlVerifications.Name = "tabControlVerifications";
            this.tabControlVerifications.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.dataGridViewBracingsVerifications);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBracingsVerifications
            // 
            this.dataGridViewBracingsVerifications.AccessibleDescription = null;
            this.dataGridViewBracingsVerifications.AccessibleName = null;
            this.dataGridViewBracingsVerifications.AllowUserToAddRows = false;
            this.dataGridViewBracingsVerifications.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewBracingsVerifications, "dataGridViewBracingsVerifications");
            this.dataGridViewBracingsVerifications.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBracingsVerifications.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewBracingsVerifications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBracingsVerifications.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewBracingsVerifications.Font = null;
            this.dataGridViewBracingsVerifications.Name = "dataGridViewBracingsVerifications";
            this.dataGridViewBracingsVerifications.RowHeadersVisible = false;
            this.dataGridViewBracingsVerifications.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewBracingsVerifications.RowTemplate.Height = 24;
            this.dataGridViewBracingsVerifications.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBracingsVerifications_CellDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.richTextBoxWarnings);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // richTextBoxWarnings
            // 
            this.richTextBoxWarnings.AccessibleDescription = null;
            this.richTextBoxWarnings.AccessibleName = null;
            resources.ApplyResources(this.richTextBoxWarnings, "richTextBoxWarnings");
            this.richTextBoxWarnings.BackgroundImage = null;
            this.richTextBoxWarnings.Font = null;
            this.richTextBoxWarnings.Name = "richTextBoxWarnings";
            this.richTextBoxWarnings.Text = "";
            // 
            // buttonCalculation
            // 
            this.buttonCalculation.AccessibleDescription = null;
            this.buttonCalculation.AccessibleName = null;
            resources.ApplyResources(this.buttonCalculation, "buttonCalculation");
            this.buttonCalculation.BackgroundImage = null;
            this.buttonCalculation.Font = null;
            this.buttonCalculation.Name = "buttonCalculation";
            this.buttonCalculation.UseVisualStyleBackColor = true;
            this.buttonCalculation.Click += new System.EventHandler(this.buttonCalculation_Click);
            // 
            // comboBoxVerifications
            // 
            this.comboBoxVerifications.AccessibleDescription = null;
            this.comboBoxVerifications.AccessibleName = null;
            resources.ApplyResources(this.comboBoxVerifications, "comboBoxVerifications");
            this.comboBoxVerifications.BackgroundImage = null;
            this.comboBoxVerifications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerifications.Font = null;
            this.comboBoxVerifications.FormattingEnabled = true;
            this.comboBoxVerifications.Name = "comboBoxVerifications";
            this.comboBoxVerifications.SelectedIndexChanged += new System.EventHandler(this.comboBoxVerifications_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // groupBoxOmega
            // 
            this.groupBoxOmega.AccessibleDescription = null;
            this.groupBoxOmega.AccessibleName = null;
            resources.ApplyResources(this.groupBoxOmega, "groupBoxOmega");
            this.groupBoxOmega.BackgroundImage = null;
            this.groupBoxOmega.Controls.Add(this.pictureBoxOmega);
            this.groupBoxOmega.Controls.Add(this.labelOmegaVerified);
            this.groupBoxOmega.Controls.Add(this.labelDeltaOmegaVal);
            this.groupBoxOmega.Controls.Add(this.labelMaxDeltaOmega);
            this.groupBoxOmega.Controls.Add(this.labelStatus);
            this.groupBoxOmega.Font = null;
            this.groupBoxOmega.Name = "groupBoxOmega";
            this.groupBoxOmega.TabStop = false;
            // 
            // pictureBoxOmega
            // 
            this.pictureBoxOmega.AccessibleDescription = null;
            this.pictureBoxOmega.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxOmega, "pictureBoxOmega");
            this.pictureBoxOmega.BackgroundImage = null;
            this.pictureBoxOmega.Font = null;
            this.pictureBoxOmega.ImageLocation = null;
            this.pictureBoxOmega.Name = "pictureBoxOmega";
            this.pictureBoxOmega.TabStop = false;
            // 
            // labelOmegaVerified
            // 
            this.labelOmegaVerified.AccessibleDescription = null;
            this.labelOmegaVerified.AccessibleName = null;
            resources.ApplyResources(this.labelOmegaVerified, "labelOmegaVerified");
            this.labelOmegaVerified.Font = null;
            this.labelOmegaVerified.Name = "labelOmegaVerified";
            // 
            // labelDeltaOmegaVal
            // 
            this.labelDeltaOmegaVal.AccessibleDescription = null;
            this.labelDeltaOmegaVal.AccessibleName = null;
            resources.ApplyResources(this.labelDeltaOmegaVal, "labelDeltaOmegaVal");
            this.labelDeltaOmegaVal.Font = null;
            this.labelDeltaOmegaVal.Name = "labelDeltaOmegaVal";
            // 
            // labelMaxDeltaOmega
            // 
            this.labelMaxDeltaOmega.AccessibleDescription = null;
            this.labelMaxDeltaOmega.AccessibleName = null;
            resources.ApplyResources(this.labelMaxDeltaOmega, "labelMaxDeltaOmega");
            this.labelMaxDeltaOmega.Font = null;
            this.labelMaxDeltaOmega.Name = "labelMaxDeltaOmega";
            // 
            // labelStatus
            // 
            this.labelStatus.AccessibleDescription = null;
            this.labelStatus.AccessibleName = null;
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Font = null;
            this.labelStatus.Name = "labelStatus";
            // 
            // groupBoxStoreys
            // 
            this.groupBoxStoreys.AccessibleDescription = null;
            this.groupBoxStoreys.AccessibleName = null;
            resources.ApplyResources(this.groupBoxStoreys, "groupBoxStoreys");
            this.groupBoxStoreys.BackgroundImage = null;
            this.groupBoxStoreys.Controls.Add(this.pictureBoxStoreys);
            this.groupBoxStoreys.Controls.Add(this.labelStoreysVerified);
            this.groupBoxStoreys.Controls.Add(this.label5);
            this.groupBoxStoreys.Font = null;
            this.groupBoxStoreys.Name = "groupBoxStoreys";
            this.groupBoxStoreys.TabStop = false;
            // 
            // pictureBoxStoreys
            // 
            this.pictureBoxStoreys.AccessibleDescription = null;
            this.pictureBoxStoreys.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxStoreys, "pictureBoxStoreys");
            this.pictureBoxStoreys.BackgroundImage = null;
            this.pictureBoxStoreys.Font = null;
            this.pictureBoxStoreys.ImageLocation = null;
            this.pictureBoxStoreys.Name = "pictureBoxStoreys";
            this.pictureBoxStoreys.TabStop = false;
            // 
            // labelStoreysVerified
            // 
            this.labelStoreysVerified.AccessibleDescription = null;
            this.labelStoreysVerified.AccessibleName = null;
            resources.ApplyResources(this.labelStoreysVerified, "labelStoreysVerified");
            this.labelStoreysVerified.Font = null;
            this.labelStoreysVerified.Name = "labelStoreysVerified";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // SubControlBracingVerifications
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxStoreys);
            this.Controls.Add(this.groupBoxOmega);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxVerifications);
            this.Controls.Add(this.tabControlVerifications);
            this.Controls.Add(this.buttonCalculation);
            this.Font = null;
            this.Name = "SubControlBracingVerifications";
            this.tabControlVerifications.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracingsVerifications)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBoxOmega.ResumeLayout(false);
            this.groupBoxOmega.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOmega)).EndInit();
            this.groupBoxStoreys.ResumeLayout(false);
            this.groupBoxStoreys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStoreys)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



    }
}
