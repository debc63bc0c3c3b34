// Stand-in for the analysis host's HTML report library (ROHTMLLib): a report document built in
// memory from elements (text, line breaks, blockquotes, pictures, tables) and saved as one HTML
// file, the pictures put into it. The host's library itself does not run here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace ROHTMLLib
{
	public interface IXHTMLDocument
	{
		IXHTMLElement Body { get; }

		/// <summary>Writes the document, its pictures inside it, to the file.</summary>
		void SaveAsSingleFile(string path);
	}

	public interface IXHTMLElement
	{
		void AddText(string text);
		void AddLineBreak();
		IXHTMLElement AddBlockquote(string text);
		IXHTMLTable AddTable();

		/// <summary>A picture read from the image file when the document is saved.</summary>
		void AddPicture(string path);

		/// <summary>A heading of the level (1 = largest); its element takes attributes.</summary>
		IXHTMLElement AddHeader(int level, string text);
		void AddAttribute(string name, object value);
		void AddSubscript(string text);

		/// <summary>A letter of the Symbol font (e.g. "q" = theta).</summary>
		void AddSymbol(string text);
	}

	/// <summary>A table; rows and cells are numbered from 1.</summary>
	public interface IXHTMLTable
	{
		int Columns { get; set; }
		int Rows { get; set; }
		IXHTMLElement get_Cell(int row, int column);

		/// <summary>The cell, as get_Cell.</summary>
		IXHTMLElement this[int row, int column] { get; }

		/// <summary>Adds a row at the end.</summary>
		void AddRow();
		void AutoFormat(ROHTMLTableFormats format);


		/// <summary>The cells as Cell[row, column].</summary>
		XHTMLCells Cell { get; }
	}

	/// <summary>A table's cells by [row, column] (get_Cell).</summary>
	public class XHTMLCells
	{
		private readonly IXHTMLTable table;

		public XHTMLCells(IXHTMLTable table) { this.table = table; }

		public IXHTMLElement this[int row, int column] { get { return table.get_Cell(row, column); } }
	}

	/// <summary>The look of a table, written as its class.</summary>
	public enum ROHTMLTableFormats
	{
		RO_FORMAT_RO_SIMPLE = 1,
		AllBorders = 2,
		tfBorders = AllBorders,
		XHTMLTF_GRID = AllBorders,
		tfHeaderRow = 4,
		Column_ColorBorderAlternate = 8,
		rtfLateHarvest2 = 16,
		tfListNumbers3 = 32,
		tfPaddedList3 = 64,
		kTF_Arc = 128,
		ROHTMLTableFormatColorful2 = 256,
		ROHTMLTableFormatAuto = 512,
		ROHTMLTableFormat_Simple3 = 1024,
		ROXFDHTML_TableHdr = tfHeaderRow,
		ttfGrid3_Acent1 = 2048,
		xhtmlTableFormatListGrid2 = 4096,
	}

	public class XHTMLDocument : IXHTMLDocument
	{
		private readonly XHTMLElement body = new XHTMLElement("body");

		public IXHTMLElement Body { get { return body; } }

		/// <summary>The document as HTML; pictures are referred to by their file.</summary>
		public string Html { get { return Write(false); } }

		public void SaveAsSingleFile(string path)
		{
			File.WriteAllText(path, Write(true), Encoding.UTF8);
		}

		private string Write(bool embedPictures)
		{
			StringBuilder html = new StringBuilder("<html>");
			body.Write(html, embedPictures);
			return html.Append("</html>").ToString();
		}
	}

	public class XHTMLElement : IXHTMLElement
	{
		private readonly string tag;
		// Each item is HTML text, a picture's file (XHTMLPicture), or a child element or table.
		private readonly List<object> content = new List<object>();

		public XHTMLElement(string tag)
		{
			this.tag = tag;
		}

		public void AddText(string text) { content.Add(WebUtility.HtmlEncode(text ?? "").Replace("\r\n", "<br/>").Replace("\n", "<br/>")); }

		public void AddLineBreak() { content.Add("<br/>"); }

		/// <summary>Text in the Symbol font (its letters are Greek: "B" is Β, "W" is Ω).</summary>
		public void AddSymbol(string text) { content.Add("<span style=\"font-family:Symbol\">" + WebUtility.HtmlEncode(text ?? "") + "</span>"); }

		public void AddSubscript(string text) { content.Add("<sub>" + WebUtility.HtmlEncode(text ?? "") + "</sub>"); }

		public IXHTMLElement AddBlockquote(string text)
		{
			XHTMLElement blockquote = new XHTMLElement("blockquote");
			if (!string.IsNullOrEmpty(text))
				blockquote.AddText(text);
			content.Add(blockquote);
			return blockquote;
		}

		public IXHTMLTable AddTable()
		{
			XHTMLTable table = new XHTMLTable();
			content.Add(table);
			return table;
		}

		public void AddPicture(string path) { content.Add(new XHTMLPicture(path)); }

		private readonly List<string> attributes = new List<string>();

		public IXHTMLElement AddHeader(int level, string text)
		{
			XHTMLElement header = new XHTMLElement("h" + Math.Max(1, Math.Min(6, level)));
			header.AddText(text);
			content.Add(header);
			return header;
		}

		public void AddAttribute(string name, object value) { attributes.Add(" " + name + "=\"" + WebUtility.HtmlEncode(System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)) + "\""); }



		internal void Write(StringBuilder html, bool embedPictures)
		{
			if (tag != null)
				html.Append('<').Append(tag).Append(string.Concat(attributes)).Append('>');
			foreach (object item in content)
			{
				if (item is XHTMLElement)
					((XHTMLElement)item).Write(html, embedPictures);
				else if (item is XHTMLTable)
					((XHTMLTable)item).Write(html, embedPictures);
				else if (item is XHTMLPicture)
					((XHTMLPicture)item).Write(html, embedPictures);
				else
					html.Append(item);
			}
			if (tag != null)
				html.Append("</").Append(tag).Append('>');
		}
	}

	public class XHTMLTable : IXHTMLTable
	{
		private readonly Dictionary<long, XHTMLElement> cells = new Dictionary<long, XHTMLElement>();
		private ROHTMLTableFormats? format;

		public int Columns { get; set; }
		public int Rows { get; set; }

		public IXHTMLElement get_Cell(int row, int column)
		{
			if (row < 1 || row > Rows || column < 1 || column > Columns)
				throw new ArgumentOutOfRangeException("row", "The table has " + Rows + " rows and " + Columns + " columns; no cell (" + row + ", " + column + ").");
			long key = (long)row << 32 | (uint)column;
			XHTMLElement cell;
			if (!cells.TryGetValue(key, out cell))
				cells[key] = cell = new XHTMLElement(null);
			return cell;
		}

		public IXHTMLElement this[int row, int column] { get { return get_Cell(row, column); } }

		public void AddRow() { Rows++; }

		public void AutoFormat(ROHTMLTableFormats format) { this.format = format; }


		public XHTMLCells Cell { get { return new XHTMLCells(this); } }

		internal void Write(StringBuilder html, bool embedPictures)
		{
			html.Append(format.HasValue ? "<table class=\"" + format.Value + "\">" : "<table>");
			for (int row = 1; row <= Rows; row++)
			{
				html.Append("<tr>");
				for (int column = 1; column <= Columns; column++)
				{
					html.Append("<td>");
					XHTMLElement cell;
					if (cells.TryGetValue((long)row << 32 | (uint)column, out cell))
						cell.Write(html, embedPictures);
					html.Append("</td>");
				}
				html.Append("</tr>");
			}
			html.Append("</table>");
		}
	}

	/// <summary>A picture of a report: its file, read into the document when it is saved as one file.</summary>
	internal class XHTMLPicture
	{
		private readonly string path;

		public XHTMLPicture(string path)
		{
			this.path = path;
		}

		public void Write(StringBuilder html, bool embed)
		{
			string source = embed && File.Exists(path)
				? "data:image/" + Path.GetExtension(path).TrimStart('.').ToLowerInvariant() + ";base64," + Convert.ToBase64String(File.ReadAllBytes(path))
				: WebUtility.HtmlEncode(path);
			html.Append("<img src=\"").Append(source).Append("\"/>");
		}
	}
}
