using REX.Common;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	/// <summary>
	/// The spread footing's main control.
	/// </summary>
	public class MainControl : REXExtensionControl
	{
		public MainControl(REXExtension Ext)
			: base(Ext)
		{
		}
	}
}
