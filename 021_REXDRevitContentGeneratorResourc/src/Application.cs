using REX.Common;

namespace REX.DRevitContentGenerator
{
	/// <summary>
	/// The start the framework creates: it builds the module's application object.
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
