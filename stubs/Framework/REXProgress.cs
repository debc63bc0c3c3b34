// Stand-in for the extension framework's progress bar: counts the steps; no window.
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
	public class REXProgress : IREXProgress
	{
		public int Steps { get; set; }
		public int Position { get; set; }
		public string Header { get; set; }
		public string Text { get; set; }
		public bool Visible { get; private set; }

		public void Show(object owner) { Visible = true; }
		public void Step() { if (Position < Steps) Position++; }
		public void Hide() { Visible = false; }
	}
}
