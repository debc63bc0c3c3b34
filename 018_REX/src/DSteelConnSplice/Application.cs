using REX.Common;

namespace REX.DSteelConnSplice
{
	/// <summary>
	/// The splice's start object: the host creates it and it makes the module's application.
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
