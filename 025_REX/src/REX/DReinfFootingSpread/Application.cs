using REX.Common;

namespace REX.DReinfFootingSpread
{
	/// <summary>
	/// The spread footing's start object: the host (the command in the CAD host, the add-in in the
	/// analysis host) creates it and gets the module's application from it.
	/// </summary>
	public class Application : REXFoundationApplication
	{
		protected override void OnCreateApplication()
		{
			base.OnCreateApplication();

			ApplicationRef = new FoundationApplication();
		}
	}
}
