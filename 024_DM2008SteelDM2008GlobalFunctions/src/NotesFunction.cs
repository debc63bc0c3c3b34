/*
 * Appends a footer to an HTML report: two line breaks, then a blockquote holding a one-cell table
 * with the project file name and the current local date and time.
 */
using System;
using ROHTMLLib;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class NotesFunction
    {
        public static void AddFileNameDate(RobotOM.RobotApplication robotApp, IXHTMLDocument Doc)
        {
            IXHTMLElement ele = Doc.Body;
            string newLine = "\r\n";
            string extraInfo = Resources.Strings.Texts.Filename + robotApp.Project.FileName + newLine;
            extraInfo += Resources.Strings.Texts.Date + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            ele.AddLineBreak();
            ele.AddLineBreak();
            var b = ele.AddBlockquote("");
            var t1 = b.AddTable();
            t1.Columns = 1;
            // ROHTML cell indices are one-based here, so (1, 1) is the single cell created by the
            // one-by-one size above.
            t1.Rows = 1;
            t1.AutoFormat(ROHTMLTableFormats.RO_FORMAT_RO_SIMPLE);
            t1.get_Cell(1, 1).AddText(extraInfo);
        }
    }
}
