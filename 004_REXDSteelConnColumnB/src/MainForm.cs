using REX.Common;
using REX.DSteelConnColumnB.Resources.Strings;

namespace REX.DSteelConnColumnB
{
	/// <summary>
	/// The column base's main window; the framework shows the pages in it and takes its title,
	/// which the extension sets for the host and base type.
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
