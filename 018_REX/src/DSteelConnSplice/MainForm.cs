using REX.Common;
using REX.DSteelConnSplice.Resources.Strings;

namespace REX.DSteelConnSplice
{
	/// <summary>
	/// The splice's main window; the extension sets its title to the joint code's name.
	/// </summary>
	internal class MainForm : REXMainForm
	{
		public MainForm(REXExtension Ext)
			: base(Ext)
		{
			Text = Texts.REX_ModuleDescription;
		}
	}
}
