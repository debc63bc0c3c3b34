// Stand-in for the extension framework's progress bar (Autodesk.REX.Framework.IREXProgress).
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
	public interface IREXProgress
	{
		int Steps { get; set; }
		int Position { get; set; }
		string Header { get; set; }
		string Text { get; set; }
		void Show(object owner);
		void Step();
		void Hide();
	}
}
