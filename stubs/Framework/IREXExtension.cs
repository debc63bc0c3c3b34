// Stand-in for the extension framework's engine interface (Autodesk.REX.Framework.IREXExtension): the
// events the framework raises on a module's engine for one host (create, run, close, texts, commands).
namespace Autodesk.REX.Framework
{
	public interface IREXExtension
	{
		bool OnInitialize();
		void OnCreate();
		bool OnCanRun();
		void OnRun();
		bool OnCanClose(REXCanCloseType Type);
		void OnClose();
		string OnGetText(string Name);
		object OnCommand(ref REXCommand CommandStruct);
	}
}
