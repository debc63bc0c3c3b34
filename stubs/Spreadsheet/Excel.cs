// Stand-in for the spreadsheet program's interop (Microsoft.Office.Interop.Excel); the program does not
// run here. Only the members the modules call: a new workbook of one sheet whose cells are kept in
// memory, and SaveAs writing them as an XML Spreadsheet 2003 file (xlXMLSpreadsheet) to the path given.
// As in the interop, the optional parameters are objects that take Type.Missing / Missing.Value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlFileFormat
	{
		xlXMLSpreadsheet = 46
	}

	public enum XlSaveAsAccessMode
	{
		xlNoChange = 1
	}

	public class ApplicationClass
	{
		public ApplicationClass()
		{
			Workbooks = new Workbooks();
		}

		public Workbooks Workbooks { get; private set; }

		// No window is shown here; the flag is kept.
		public bool Visible { get; set; }
	}

	public class Workbooks
	{
		// Template: Type.Missing gives a blank workbook, the only kind made here.
		public Workbook Add(object Template)
		{
			return new Workbook();
		}
	}

	public class Workbook
	{
		public Workbook()
		{
			Worksheets = new Sheets();
		}

		public Sheets Worksheets { get; private set; }

		// Writes the sheets as an XML Spreadsheet 2003 file; the other arguments (password, backup,
		// access mode …) have nothing to act on in this stand-in.
		public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
			object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
			object TextVisualLayout, object Local)
		{
			const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
			using (XmlWriter xml = XmlWriter.Create(Convert.ToString(Filename), new XmlWriterSettings { Indent = true }))
			{
				xml.WriteStartDocument();
				xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				xml.WriteStartElement("", "Workbook", ss);
				xml.WriteAttributeString("xmlns", "ss", null, ss);
				foreach (Worksheet sheet in Worksheets.List)
				{
					xml.WriteStartElement("", "Worksheet", ss);
					xml.WriteAttributeString("Name", ss, sheet.Name);
					xml.WriteStartElement("", "Table", ss);
					foreach (IGrouping<int, KeyValuePair<Tuple<int, int>, object>> row in sheet.Cells.Values.OrderBy(c => c.Key.Item1).ThenBy(c => c.Key.Item2).GroupBy(c => c.Key.Item1))
					{
						xml.WriteStartElement("", "Row", ss);
						xml.WriteAttributeString("Index", ss, row.Key.ToString(CultureInfo.InvariantCulture));
						foreach (KeyValuePair<Tuple<int, int>, object> cell in row)
						{
							bool number = cell.Value is int || cell.Value is long || cell.Value is float || cell.Value is double || cell.Value is decimal;
							xml.WriteStartElement("", "Cell", ss);
							xml.WriteAttributeString("Index", ss, cell.Key.Item2.ToString(CultureInfo.InvariantCulture));
							xml.WriteStartElement("", "Data", ss);
							xml.WriteAttributeString("Type", ss, number ? "Number" : "String");
							xml.WriteString(Convert.ToString(cell.Value, CultureInfo.InvariantCulture));
							xml.WriteEndElement();
							xml.WriteEndElement();
						}
						xml.WriteEndElement();
					}
					xml.WriteEndElement();
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
			}
		}
	}

	// A new workbook's sheets: one, "Sheet1".
	public class Sheets
	{
		internal readonly List<Worksheet> List = new List<Worksheet> { new Worksheet("Sheet1") };

		// Numbered from 1, as in the program.
		public object this[object Index]
		{
			get { return List[Convert.ToInt32(Index) - 1]; }
		}
	}

	public class Worksheet
	{
		public Worksheet(string name)
		{
			Name = name;
			Cells = new Range();
		}

		public string Name { get; private set; }

		public Range Cells { get; private set; }
	}

	// The sheet's cells, by row and column from 1; setting null empties a cell.
	public class Range
	{
		internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

		public object this[object RowIndex, object ColumnIndex]
		{
			set
			{
				Tuple<int, int> key = Tuple.Create(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex));
				if (value == null)
					Values.Remove(key);
				else
					Values[key] = value;
			}
		}
	}
}
