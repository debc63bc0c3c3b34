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

		/// <summary>
		/// The window's place goes into the data, which the analysis host's factory stores when the
		/// window closes (LocateDialog).
		/// </summary>
		protected override void OnLocationChanged(System.EventArgs e)
		{
			base.OnLocationChanged(e);
			Extension extension = ThisExtension as Extension;
			if (extension != null && extension.ThisData != null)
				extension.ThisData.Location = Location;
		}
	}
}
