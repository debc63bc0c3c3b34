using REX.Common;

namespace REX.DSteelConnGussBracing
{
	/// <summary>
	/// The gusset bracing's start object: the host creates it and it makes the module's application.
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
