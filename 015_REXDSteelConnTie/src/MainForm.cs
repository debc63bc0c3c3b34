using REX.Common;
using REX.DSteelConnTie.Resources.Strings;

namespace REX.DSteelConnTie
{
	/// <summary>
	/// The tie joint's main window; the framework shows the pages in it and takes its title, which
	/// the extension sets to the joint and the code.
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
