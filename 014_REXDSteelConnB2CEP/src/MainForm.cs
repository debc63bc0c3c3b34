using REX.Common;
using REX.DSteelConnB2CEP.Resources.Strings;

namespace REX.DSteelConnB2CEP
{
	/// <summary>
	/// The joint's main window; the framework shows the pages in it and takes its title, which the
	/// extension sets for the joint kind and the code.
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
