using REX.Common;

namespace REX.DSteelConnTubeTruss
{
	/// <summary>
	/// The tube-truss joint's start object: the analysis host creates it and gets the module's application
	/// from it.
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
