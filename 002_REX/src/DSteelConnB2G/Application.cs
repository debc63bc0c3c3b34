using REX.Common;

namespace REX.DSteelConnB2G
{
	/// <summary>
	/// The beam-to-girder joint's start object: the analysis host creates it and it makes the
	/// module's application.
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
