using REX.Common;
using REX.DSteelConnGussBracing.Resources.Strings;

namespace REX.DSteelConnGussBracing
{
	/// <summary>
	/// The gusset bracing's main window; the framework shows the pages in it and takes its title.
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
