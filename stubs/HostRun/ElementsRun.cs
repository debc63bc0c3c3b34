// Part of HostRun, the example that plays a caller's part for the elements library (REX.Elements), which
// no host starts: a module's dialog reads its elements (here from a small input file), hands them to an
// ElementsPage with a NamingPage, answers the page's retype and current-type calls from its own list,
// shows both pages and, when the window closes, prints the page's report (ElementsCollection.SaveToTxt)
// and each element's type as the caller now holds it. HOSTRUN_PRESS=ok|cancel closes the window.
//   input lines: <type>[|<type>] <mark or -> <id> [<id> ...]     e.g. "Beam|Column - 30"
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using REX.API;
using REX.Elements.Main;
using REX.Elements.Resources.Dialogs;

namespace HostRun
{
	public static class ElementsRun
	{
		/// <summary>An element as the caller holds it; the page may give it another type.</summary>
		public class Element : IElement
		{
			public ElementType Type { get; set; }
			public ElementType Current { get; set; }
			public string Mark { get; set; }
			public List<int> ElementID { get; set; }
			public List<object> Elements { get; } = new List<object>();
		}

		public static List<Element> Read(string path)
		{
			List<Element> elements = new List<Element>();
			foreach (string line in File.ReadAllLines(path))
			{
				string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length < 2 || words[0].StartsWith("#"))
					continue;
				ElementType type = (ElementType)Enum.Parse(typeof(ElementType), words[0].Replace('|', ','));
				elements.Add(new Element { Type = type, Mark = words[1] == "-" ? "" : words[1], ElementID = words.Skip(2).Select(int.Parse).ToList() });
			}
			return elements;
		}

		/// <summary>The page joined as a caller joins it: naming page, delegates, then the elements.
		/// An element of several types reports as current the first of them the caller took for it.</summary>
		public static ElementsPage Page(List<Element> elements)
		{
			ElementsPage page = new ElementsPage();
			ElementType types = 0;
			foreach (Element element in elements)
				types |= element.Type;
			page.NamingPage = new NamingPage(types);
			page.ElementTypeChanged = (element, type) => ((Element)element).Current = type;
			page.ElementTypeGetCurrent = element => ((Element)element).Current;
			foreach (Element element in elements)
				page.ElementsCollection.Add(element);
			return page;
		}

		public static int Run(string path)
		{
			List<Element> elements = Read(path);
			ElementsPage page = Page(elements);
			DialogResult result;
			using (Form form = new Form { Text = "Elements", Width = 700, Height = 500 })
			{
				TabControl tabs = new TabControl { Dock = DockStyle.Fill };
				tabs.TabPages.Add(new TabPage("Elements") { Controls = { page } });
				if (page.ShouldDisplayNamingPage)
					tabs.TabPages.Add(new TabPage("Naming") { Controls = { page.NamingPage } });
				page.Dock = DockStyle.Fill;
				page.NamingPage.Dock = DockStyle.Fill;
				FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				buttons.Controls.AddRange(new Control[] { cancel, ok });
				form.Controls.Add(tabs);
				form.Controls.Add(buttons);
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				string press = Environment.GetEnvironmentVariable("HOSTRUN_PRESS");
				if (!string.IsNullOrEmpty(press))
					form.Shown += (s, e) => form.BeginInvoke(new Action(() => (press.Trim() == "cancel" ? cancel : ok).PerformClick()));
				result = form.ShowDialog();
			}
			Console.WriteLine("Result: " + result);
			string report = Path.GetTempFileName();
			((ElementsCollection)page.ElementsCollection).SaveToTxt(report);
			Console.Write(File.ReadAllText(report));
			File.Delete(report);
			foreach (Element element in elements)
				Console.WriteLine("Element " + string.Join(",", element.ElementID) + ": " + element.Type + (element.Current != 0 ? " -> " + element.Current : ""));
			return result == DialogResult.OK ? 0 : 1;
		}
	}
}
