// Stand-in for the extension framework's main window: it hosts a module's pages (a list of the
// layout items, the selected page beside it) and the buttons Calculate, OK, Clear and Cancel, which
// call back into the module, and Notes (the calculation notes command, where the module keeps it).
// HOSTRUN_PRESS=ok|cancel|run|clear|notes (or a comma list, e.g. "run,ok")
// presses the buttons once the window shows, for runs without a user.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
	public class REXFrameworkPage
	{
		public REXFrameworkPage(string name, string text, Control control)
		{
			Name = name;
			Text = text;
			Control = control;
		}

		public string Name { get; private set; }
		public string Text { get; private set; }
		public Control Control { get; private set; }
	}

	public class REXFrameworkWindow : Form
	{
		private readonly ListBox list = new ListBox { Dock = DockStyle.Left, Width = 180, IntegralHeight = false };
		private readonly Panel page = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
		private readonly Button run = new Button { Text = "Calculate", Width = 90 };
		private readonly Button ok = new Button { Text = "OK", Width = 90 };
		private readonly Button cancel = new Button { Text = "Cancel", Width = 90 };
		private readonly Button clear = new Button { Text = "Clear", Width = 90 };
		private readonly Button notes = new Button { Text = "Notes", Width = 90, Visible = false };
		private List<REXFrameworkPage> pages = new List<REXFrameworkPage>();
		private bool filling;
		private bool closing;

		/// <summary>Calculate: true when the run went through.</summary>
		public Func<bool> RunPressed;
		/// <summary>OK: true when the window may close.</summary>
		public Func<bool> OkPressed;
		public Action CancelPressed;
		/// <summary>Clear (remove what the module made in the host): true when the window may close.</summary>
		public Func<bool> ClearPressed;
		public Action<string> PageSelected;
		/// <summary>Notes (the calculation notes command); the button shows only when it is set.</summary>
		public Func<bool> NotesPressed;

		public REXFrameworkWindow(string title)
		{
			Text = title;
			Size = new Size(900, 640);
			StartPosition = FormStartPosition.CenterScreen;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.AddRange(new Control[] { cancel, ok, run, clear, notes });
			Controls.Add(page);
			Controls.Add(list);
			Controls.Add(buttons);
			list.SelectedIndexChanged += (s, e) => { if (!filling && list.SelectedIndex >= 0) { ShowPage(pages[list.SelectedIndex].Name); if (PageSelected != null) PageSelected(pages[list.SelectedIndex].Name); } };
			run.Click += (s, e) => { if (RunPressed != null) RunPressed(); };
			ok.Click += (s, e) => { if (OkPressed == null || OkPressed()) Finish(DialogResult.OK); };
			cancel.Click += (s, e) => Cancel();
			clear.Click += (s, e) => { if (ClearPressed != null && ClearPressed()) Finish(DialogResult.OK); };
			notes.Click += (s, e) => { if (NotesPressed != null) NotesPressed(); };
			Load += (s, e) => notes.Visible = NotesPressed != null;
			FormClosing += (s, e) => { if (!closing) { closing = true; if (CancelPressed != null) CancelPressed(); } };
			Shown += (s, e) => PressFromEnvironment();
		}

		/// <summary>Lists the pages and shows the current one (or the first).</summary>
		public void SetPages(IEnumerable<REXFrameworkPage> items, string current)
		{
			pages = new List<REXFrameworkPage>(items);
			filling = true;
			list.Items.Clear();
			foreach (REXFrameworkPage p in pages)
				list.Items.Add(p.Text);
			filling = false;
			int index = pages.FindIndex(p => p.Name == current);
			if (index < 0 && pages.Count > 0)
				index = 0;
			if (index >= 0)
			{
				filling = true;
				list.SelectedIndex = index;
				filling = false;
				ShowPage(pages[index].Name);
			}
		}

		public string CurrentPage { get; private set; }

		private void ShowPage(string name)
		{
			REXFrameworkPage p = pages.Find(x => x.Name == name);
			if (p == null || CurrentPage == name && page.Controls.Count > 0)
				return;
			// The page left is hidden, as the host hides it, so showing it again raises its VisibleChanged.
			foreach (Control shown in page.Controls)
				shown.Visible = false;
			page.Controls.Clear();
			if (p.Control != null)
			{
				p.Control.Dock = DockStyle.Fill;
				p.Control.Visible = false;
				page.Controls.Add(p.Control);
				p.Control.Visible = true;
			}
			CurrentPage = name;
		}

		private void Cancel()
		{
			if (!closing)
			{
				closing = true;
				if (CancelPressed != null)
					CancelPressed();
			}
			Finish(DialogResult.Cancel);
		}

		private void Finish(DialogResult result)
		{
			closing = true;
			DialogResult = result;
			Close();
		}

		/// <summary>Presses the buttons HOSTRUN_PRESS names, in order.</summary>
		private void PressFromEnvironment()
		{
			string press = Environment.GetEnvironmentVariable("HOSTRUN_PRESS");
			if (string.IsNullOrEmpty(press))
				return;
			BeginInvoke(new Action(() =>
			{
				foreach (string word in press.Split(','))
				{
					if (IsDisposed || closing)
						return;
					switch (word.Trim().ToLowerInvariant())
					{
						case "run": run.PerformClick(); break;
						case "ok": ok.PerformClick(); break;
						case "cancel": cancel.PerformClick(); break;
						case "clear": clear.PerformClick(); break;
						case "notes": notes.PerformClick(); break;
					}
				}
				if (!closing)
					Cancel();
			}));
		}
	}
}
