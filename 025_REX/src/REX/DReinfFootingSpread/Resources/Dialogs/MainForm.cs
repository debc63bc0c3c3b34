using REX.Common;
using REX.Common.Engine.Controls;
using REX.DReinfFootingSpread.Resources.Strings;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	/// <summary>
	/// The spread footing's main window; the framework shows the pages in it.
	/// </summary>
	public class MainForm : REXMainForm
	{
		public MainForm(REXExtension Ext)
			: base(Ext)
		{
			Text = Texts.REX_ModuleDescription;
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
		}

		public void SetDialog()
		{
		}

		public void SetData()
		{
		}
	}
}
