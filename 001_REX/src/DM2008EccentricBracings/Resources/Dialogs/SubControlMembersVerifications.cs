/*
 * Shows per-element verification results in a grid, shows the collected warnings on a second tab,
 * and writes the results into HTML notes. SetDialog creates the shared element-verification object
 * on first use and decides whether the calculation button is enabled. The button handler runs the
 * check and fills one row per element marked ToBeChecked. A double-click writes one element's
 * notes to an .mht file and opens the viewer, and the public CreateNotes copies the whole grid
 * into a report table. SetDialog must run before the first click, because the click handler calls
 * the object it creates.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using REX.Common;
using REX.DM2008EccentricBracings.Main.DM2008;
using REX.DM2008EccentricBracings.Resources.Strings;
using DM2008Steel.DM2008EccentricBracingsFrames;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalFunctions;

namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
    public partial class SubControlMembersVerifications : REXExtensionControl
    {
        /// <summary>
        /// InitializeComponent has to come first, because it creates the grid that
        /// AddDataGridViewColumns fills.
        /// </summary>
        public SubControlMembersVerifications(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            AddDataGridViewColumns();
        }

        internal Extension ThisMainExtension { get { return (Extension)ThisExtension; } }

        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;
            // The verification object is built only once and kept on the shared Data, so later
            // calls reuse it along with any results it already holds.
            if (data.dm2008ElementsVerifications == null)
            {
                IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(ThisExtension.GetWindowForParent());
                data.dm2008ElementsVerifications = new DM2008ECCElementsVerifications(data.robotApp, data.slvCombinationsList, data.schema, data.NodeTolerance, data.messageManager, progress);
            }
            // The button is enabled only when ResultsUpdated is set; otherwise it stays disabled
            // until a later call finds the flag set.
            if (data.ResultsUpdated)
            {
                buttonCalculation.Enabled = true;
                return;
            }
            buttonCalculation.Enabled = false;
        }

        /// <summary>
        /// Builds 14 columns: 0 definition, 1 verified image, 2 section, 3 material, then 4 to 8
        /// for Ned, My, Mz, combination and ratio in the (+) case, and 9 to 13 for the same five in
        /// the (-) case. Each results row and the report table in CreateNotes follow this same
        /// order.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewElements);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElements);

            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_NUM, Texts.COLUMN_element_definition);
            DataGridViewColumn imageColumn = new DataGridViewColumn(new DataGridViewImageCell());
            imageColumn.HeaderText = "";
            dataGridViewElements.Columns.Add(imageColumn);
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_SECTION, Texts.COLUMN_element_section);
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MATERIAL, Texts.COLUMN_element_material);
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_NED, "Ned (+)");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MEDY, "My,eq");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MEDZ, "Mz,eq");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_COMBINATION, Texts.Column_Combination);
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_RATIO, "Ratio");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_NED, "Ned (-)");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MEDY, "My,ed");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MEDZ, "Mz,ed");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_COMBINATION, Texts.Column_Combination);
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_RATIO, "Ratio");

            DataGridViewColumn column = null;
            for (int i = 0; i < dataGridViewElements.Columns.Count; i++)
            {
                column = dataGridViewElements.Columns[i];
                DataGridFormatFunction.FormatColumns(column, false);
                if (i == 1)
                {
                    column.MinimumWidth = GlobalCostants.COLUMNS_WIDTH_VERY_SMALL;
                    column.Width = GlobalCostants.COLUMNS_WIDTH_VERY_SMALL;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    column.Width = GlobalCostants.COLUMNS_WIDTH_ELEMENT;
                }
                // Only the two Ratio columns, 8 and 13, get automatic sorting.
                if (i == 8 || i == 13)
                {
                    column.SortMode = DataGridViewColumnSortMode.Automatic;
                }
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElements);
        }

        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the check runs and is re-enabled at the end in both
            // branches. Rows and old messages are cleared so that each run starts empty.
            buttonCalculation.Enabled = false;
            dataGridViewElements.Rows.Clear();

            Data data = ThisMainExtension.Data;
            data.messageManager.Clear();

            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElements);

            // The check needs at least one minimum omega value from the link verifications. With
            // an empty list, only a warning box is shown and the grid stays empty.
            if (data.dm2008LinksVerifications.OmegaMinList.Count > 0)
            {
                IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(ThisExtension.GetWindowForParent());

                data.dm2008ElementsVerifications.CheckElements(data.dm2008LinksVerifications, data.slvCombinationsList, data.NumOfDivisionPoint, data.ductilityClass, data.dm2008LinksVerifications.OmegaMinList, data.NodeTolerance, data.messageManager, progress);

                // Only elements marked ToBeChecked get a row, so a grid row index need not match
                // the element's list index. This is why the element is later found again by its
                // definition.
                foreach (DM2008BracingElement element in data.dm2008ElementsVerifications.GetElementList)
                {
                    if (element.ToBeChecked)
                    {
                        // The returned array fills the cells in column order, so it has to follow
                        // the 14-column layout.
                        dataGridViewElements.Rows.Add((object[])element.ToDataGridViewResults(ThisExtension.Units));
                    }
                }

                progress.Hide();
                UpdateWarningsMessage();
                data.ElementsResultsUpdated = true;
            }
            else
            {
                MessageBox.Show(Texts.OmegaListError, Texts.Title_warnings, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElements);
            data.FormDeactivated = false;
            buttonCalculation.Enabled = true;
        }

        /// <summary>
        /// Replaces the warnings text with the message manager's output. If there is any, it
        /// switches to the warnings tab (index 1); otherwise the box stays empty and the tab is
        /// left unchanged.
        /// </summary>
        private void UpdateWarningsMessage()
        {
            Data data = ThisMainExtension.Data;
            richTextBoxWarnings.Clear();
            string messages = data.messageManager.ToString(data.robotApp);
            if (messages != "")
            {
                richTextBoxWarnings.Text = messages;
                tabControlVerifications.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Performs a linear search by definition and returns the list position of the first
        /// matching element, or -1 if none matches. For a list A, B, C and definition B, it returns
        /// 1.
        /// </summary>
        private int GetElementIndex(string definition)
        {
            Data data = ThisMainExtension.Data;
            int index = 0;
            foreach (DM2008BracingElement element in data.dm2008ElementsVerifications.GetElementList)
            {
                if (((GenericBar)element).Definition == definition)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// CodeBase is a file URI, so its path is unescaped (a %20 turns back into a space) before
        /// the assembly's directory is taken from it.
        /// </summary>
        private string GetAssemblyPath()
        {
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }

        /// <summary>
        /// The document obtained from the extension is filled by the element in the current units,
        /// saved as a single file at fullPath, and then released back to the extension.
        /// </summary>
        private void CreateNotes(string fullPath, int elementIndex)
        {
            Data data = ThisMainExtension.Data;
            ROHTMLLib.IXHTMLDocument document = data.ThisExtension.ROHTMLDocument();
            data.dm2008ElementsVerifications.GetElementList[elementIndex].CreateNotes(document, ThisExtension.Units);
            document.SaveAsSingleFile(fullPath);
            data.ThisExtension.ROHTMLReleaseDocument();
        }

        private void dataGridViewElements_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // A double-click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                Data data = ThisMainExtension.Data;
                string definition = dataGridViewElements.Rows[rowIndex].Cells[0].Value.ToString();
                // The notes file has a fixed name in the user location, so each double-click
                // overwrites the previous notes. The path given to DisplayNotes points to a DLL
                // beside this assembly.
                string notesPath = data.ThisExtension.GetREXEnvironment().GetUserLocation() + "\\DM2008Notes.mht";
                string viewerPath = GetAssemblyPath() + "\\DM2008Notes.dll";
                CreateNotes(notesPath, GetElementIndex(definition));
                ExternalNotes.DisplayNotes(viewerPath);
            }
        }

        /// <summary>
        /// Writes a centred title and a 14-column table whose header row mirrors the grid columns,
        /// using subscripts for the force and moment symbols, then adds one table row per grid row.
        /// </summary>
        public void CreateNotes(ROHTMLLib.IXHTMLDocument Doc)
        {
            ROHTMLLib.IXHTMLElement body = Doc.Body;
            body.AddHeader(1, Texts.Title_ECC_Members_Verification).AddAttribute("align", "center");
            body.AddLineBreak();

            ROHTMLLib.IXHTMLTable table = body.AddBlockquote("").AddTable();
            table.Columns = 14;
            table.AddRow();
            table.get_Cell(1, 1).AddText(Texts.COLUMN_element_definition);
            table.get_Cell(1, 2).AddText("");
            table.get_Cell(1, 3).AddText(Texts.COLUMN_element_section);
            table.get_Cell(1, 4).AddText(Texts.COLUMN_element_material);
            table.get_Cell(1, 5).AddText("N");
            table.get_Cell(1, 5).AddSubscript("ed");
            table.get_Cell(1, 5).AddText("(+)");
            table.get_Cell(1, 6).AddText("M");
            table.get_Cell(1, 6).AddSubscript("y,eq");
            table.get_Cell(1, 7).AddText("M");
            table.get_Cell(1, 7).AddSubscript("z,eq");
            table.get_Cell(1, 8).AddText(Texts.Column_Combination);
            table.get_Cell(1, 9).AddText("Ratio");
            table.get_Cell(1, 10).AddText("N");
            table.get_Cell(1, 10).AddSubscript("ed");
            table.get_Cell(1, 10).AddText("(-)");
            table.get_Cell(1, 11).AddText("M");
            table.get_Cell(1, 11).AddSubscript("y,ed");
            table.get_Cell(1, 12).AddText("M");
            table.get_Cell(1, 12).AddSubscript("z,ed");
            table.get_Cell(1, 13).AddText(Texts.Column_Combination);
            table.get_Cell(1, 14).AddText("Ratio");

            Data data = ThisMainExtension.Data;
            // Table rows and cells are 1-based and row 1 is the header, so grid rows start at
            // table row 2. With an empty grid, only the header row is written.
            int rowNumber = 2;
            string definition = "";
            foreach (DataGridViewRow row in dataGridViewElements.Rows)
            {
                table.AddRow();
                definition = row.Cells[0].Value.ToString();
                table.get_Cell(rowNumber, 1).AddText(definition);
                ROHTMLLib.IXHTMLElement imageCell = table.get_Cell(rowNumber, 2);
                GetElementIndex(row.Cells[0].Value.ToString());
                // The image cell shows the element's Verified flag rather than copying the grid's
                // image cell. Grid cells 2 to 13 then go to table columns 3 to 14.
                ImagesFunction.AddImageVerified(imageCell, ((GenericBar)data.dm2008ElementsVerifications.GetElementList[GetElementIndex(definition)]).Verified);
                table.get_Cell(rowNumber, 3).AddText(row.Cells[2].Value.ToString());
                table.get_Cell(rowNumber, 4).AddText(row.Cells[3].Value.ToString());
                table.get_Cell(rowNumber, 5).AddText(row.Cells[4].Value.ToString());
                table.get_Cell(rowNumber, 6).AddText(row.Cells[5].Value.ToString());
                table.get_Cell(rowNumber, 7).AddText(row.Cells[6].Value.ToString());
                table.get_Cell(rowNumber, 8).AddText(row.Cells[7].Value.ToString());
                table.get_Cell(rowNumber, 9).AddText(row.Cells[8].Value.ToString());
                table.get_Cell(rowNumber, 10).AddText(row.Cells[9].Value.ToString());
                table.get_Cell(rowNumber, 11).AddText(row.Cells[10].Value.ToString());
                table.get_Cell(rowNumber, 12).AddText(row.Cells[11].Value.ToString());
                table.get_Cell(rowNumber, 13).AddText(row.Cells[12].Value.ToString());
                table.get_Cell(rowNumber, 14).AddText(row.Cells[13].Value.ToString());
                rowNumber++;
            }

            table.AutoFormat(ROHTMLLib.ROHTMLTableFormats.tfBorders | ROHTMLLib.ROHTMLTableFormats.tfHeaderRow);
        }
    }
}
