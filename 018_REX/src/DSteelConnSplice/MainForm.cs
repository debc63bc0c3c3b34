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
