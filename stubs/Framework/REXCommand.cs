// Stand-in for the extension framework's command message (Autodesk.REX.Framework.REXCommand): a
// command a host or another tool sends to a running module.
namespace Autodesk.REX.Framework
{
	public struct REXCommand
	{
		public REXCommand(REXCommandType command, object commandObject)
		{
			Command = command;
			CommandObject = commandObject;
		}

		public REXCommandType Command;
		public object CommandObject;
	}
}
