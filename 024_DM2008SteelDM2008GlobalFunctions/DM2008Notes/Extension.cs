using System.IO;
using System.Net;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DM2008Notes
{
    /// <summary>
    /// The notes viewer: one page showing the notes the DM2008 checks last wrote (DM2008Notes.mht in
    /// the user folder) as plain text, a table row a line with its cells tab-separated.
    /// </summary>
    public class Extension : REXExtension
    {
        // The Symbol font's Greek letters, in the order of the Latin letters they are written with.
        private const string Latin = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string Greek = "αβχδεφγηιϕκλμνοπθρστυϖωξψζΑΒΧΔΕΦΓΗΙϑΚΛΜΝΟΠΘΡΣΤΥςΩΞΨΖ";

        private RichTextBox m_CtrlNotes;

        public Extension(REXApplication App)
            : base(App)
        {
        }

        /// <summary>The viewer keeps no data of its own.</summary>
        protected override bool KeepsData
        {
            get { return false; }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            m_CtrlNotes = new RichTextBox { Name = "textBoxNotes", ReadOnly = true, WordWrap = false };
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L1", "", "Notes", 2, m_CtrlNotes, null, 0));
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            m_CtrlNotes.Text = ToText(File.ReadAllText(GetREXEnvironment().GetUserLocation() + "\\DM2008Notes.mht"));
            Layout.SelectLayout("L1");
        }

        private static string ToText(string html)
        {
            html = Regex.Replace(html, "<span style=\"font-family:Symbol\">(.*?)</span>", m => new string(WebUtility.HtmlDecode(m.Groups[1].Value).ToCharArray().Select(c => Latin.IndexOf(c) < 0 ? c : Greek[Latin.IndexOf(c)]).ToArray()));
            html = Regex.Replace(html, "<br/>|</tr>|</h\\d>|<blockquote>|</blockquote>|</table>", "\r\n");
            html = Regex.Replace(html, "</td>", "\t");
            return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
        }
    }
}
