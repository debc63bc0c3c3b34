using REX.Common;
using REX.DSteelConnTubeTruss.Resources.Strings;

namespace REX.DSteelConnTubeTruss
{
	/// <summary>
	/// The tube-truss joint's main window; the framework shows the pages in it.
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
