/*
 * Lets the user build the list of secondary elements kept in the shared extension data, and shows
 * that list in a grid that can be exported to Excel. The constructor replaces the data's list with
 * a new one bound to the running Robot application, then fills the grid. The add, clear and remove
 * handlers change both the list and the grid. After each change they set listModified and clear
 * ResultsUpdated. The export copies the grid's header texts and cell values into a new workbook
 * through Excel interop.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using REX.NTC2008SecondaryElements.Main.NTC2008;
using Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
	public partial class SubControlSetSecondary : REXExtensionControl
	{

		// CONSTRUCTOR

		public SubControlSetSecondary(REXExtension Ext)
			: base(Ext)
		{
			// InitializeComponent must run first, so that rexEditBox1 and the grid exist before
			// UpdateDataGrid reads and fills them.
			InitializeComponent();

			// Any list already held by the data object is replaced by a new one built from the
			// Robot application.
			ThisMainExtension.Data.secElementsList = new SecondaryElementsList((RobotOM.RobotApplication)ThisExtension.Robot.RobotApplication);
			UpdateDataGrid();
		}

		// PROPERTIES

		internal Main.Extension ThisMainExtension
		{
			get
			{
				return (Main.Extension) ThisExtension;
			}
		}

		// METHODS

		private void AddSecElementToDataGrid(SecondaryElement secElement)
		{
			dataGridViewSecElements.Rows.Add(new object[] { secElement.elementNumber,
															secElement.elementType,
															secElement.sectionName,
															secElement.gamma,
															secElement.materialName});
		}

		private void UpdateDataGrid()
		{
			Main.Data data = ThisMainExtension.Data;

			data.secElementsList.AddElements(rexEditBox1.Text); // aggiunge all' elenco dei pilastri secondari l'input dell'utente

			// aggiunge al dataGridView gli eventuali elementi che erano già presenti nel progetto e non sono stati aggiunti dell'utente

			foreach (SecondaryElement secElement in data.secElementsList)
			{
				// Rows are matched on element number, so an element already shown in the grid is
				// not added a second time.
				if (AlreadyPresentInDataGrid(secElement.elementNumber) == false)
					AddSecElementToDataGrid(secElement);
			}
		}

		private bool AlreadyPresentInDataGrid(int elementNumber)
		{
			// Cells[0] is the bar number column; the unboxing cast throws unless that cell holds
			// an int.
			for (int i = 0; i < dataGridViewSecElements.Rows.Count; i++)
				if ((int)dataGridViewSecElements.Rows[i].Cells[0].Value == elementNumber)
					return true;

			return false;
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			UpdateDataGrid();

			// The same two flag changes follow every list change, here and in the clear and remove
			// handlers.
			ThisMainExtension.Data.listModified = true; 
			ThisMainExtension.Data.ResultsUpdated = false;
			
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			Main.Data data = ThisMainExtension.Data;

			data.secElementsList.Clear();
			dataGridViewSecElements.Rows.Clear();
			data.listModified = true;
			data.ResultsUpdated = false;
		}

		private void buttonRemoveSelected_Click(object sender, EventArgs e)
		{
			DataGridViewSelectedRowCollection rowCollection = dataGridViewSecElements.SelectedRows;

			System.Collections.Generic.List<int> elementIndexList = new System.Collections.Generic.List<int>();

			foreach (DataGridViewRow row in rowCollection)
			{
				// The number is read from the row after it is detached; all collected numbers are
				// then removed from the list in one call.
				dataGridViewSecElements.Rows.Remove(row);
				elementIndexList.Add((int)row.Cells[0].Value);
			}
			ThisMainExtension.Data.secElementsList.RemoveElements(elementIndexList);
			ThisMainExtension.Data.listModified = true;
			ThisMainExtension.Data.ResultsUpdated = false;
		}

		public void SaveToExcel()
		{
			//ouverture pop-up de selection du répertoire et saisie du nom du fichier      

			SaveFileDialog saveDialog = new SaveFileDialog();
			// The dialog opens in the user's documents folder and offers only the .xls filter.
			saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			saveDialog.Filter = "(*.xls)|*.xls";
			saveDialog.FilterIndex = 1;

			string nameExcelFile="";
			if (saveDialog.ShowDialog() == DialogResult.OK)
				nameExcelFile = saveDialog.FileName;
			else
			{
				// Cancelling shows a message and returns before Excel is started.
				MessageBox.Show(REX.NTC2008SecondaryElements.Resources.Strings.Texts.File_not_saved);
				return;
			}

			//conversion en Excel
			try
			{
				Microsoft.Office.Interop.Excel.Workbook excel;
				Microsoft.Office.Interop.Excel.Worksheet work;

				object missing = Missing.Value;
				Microsoft.Office.Interop.Excel.ApplicationClass app = new Microsoft.Office.Interop.Excel.ApplicationClass();
				excel = app.Workbooks.Add(missing);
				// Excel is made visible before the cells are filled, so the workbook appears while
				// it is being written.
				app.Visible = true;

				work = (Microsoft.Office.Interop.Excel.Worksheet)excel.Worksheets[1];

				int i = 0;
				int j = 0;

				// Sheet row 1 takes the header texts; Excel cells are 1-based, hence j + 1.
				for (j = 0; j <= dataGridViewSecElements.ColumnCount-1; j++)
				{
					work.Cells[1, j + 1] = dataGridViewSecElements.Columns[j].HeaderText;
				}


					// Grid row i goes to sheet row i + 2, below the headers; the first grid row
					// lands in sheet row 2.
					for (i = 0; i <= dataGridViewSecElements.RowCount-1; i++)
				{
					for (j = 0; j <= dataGridViewSecElements.ColumnCount-1; j++)
					{
						DataGridViewCell cell = dataGridViewSecElements[j, i];
						work.Cells[i + 2, j + 1] = cell.Value;
					}
				}

				// Saves in the XML spreadsheet format under the chosen name; no call here closes
				// the Excel window.
				excel.SaveAs (nameExcelFile, Microsoft.Office.Interop.Excel.XlFileFormat.xlXMLSpreadsheet, Missing.Value, Missing.Value, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
			}
			catch
			{
				// Any exception from starting Excel, filling cells or saving produces the same
				// single message.
				MessageBox.Show(REX.NTC2008SecondaryElements.Resources.Strings.Texts.EXCEL_error);
			}

		}

		/// <summary>
		/// The grid's context menu item starts the export.
		/// </summary>
		private void conversionToEXCELToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			SaveToExcel();
		}

	}
}
