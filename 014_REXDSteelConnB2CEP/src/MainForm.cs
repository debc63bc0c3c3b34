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

		/// <summary>
		/// The window's place goes into the data, which the analysis host's factory stores when the
		/// window closes (LocateDialog).
		/// </summary>
		protected override void OnLocationChanged(System.EventArgs e)
		{
			base.OnLocationChanged(e);
			Extension extension = ThisExtension as Extension;
			if (extension != null && extension.ThisData != null)
				extension.ThisData.Global.Location = Location;
		}
	}
}
