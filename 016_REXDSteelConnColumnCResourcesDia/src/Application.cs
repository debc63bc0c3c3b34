using REX.Common;

namespace REX.DSteelConnColumnC
{
	/// <summary>
	/// The start object of the column base on a concrete footing: the host creates it and gets the
	/// module's application from it.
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
