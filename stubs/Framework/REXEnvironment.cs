// Stand-in for the extension framework's environment (Autodesk.REX.Framework.REXEnvironment): loads
// the engine into a context and gives the folders the modules read their data from.
using System;
using System.IO;

namespace Autodesk.REX.Framework
{
	public class REXEnvironment
	{
		public enum PathType { ptModuleData, ptModule, ptEngineData }

		private readonly string versionName;

		public REXEnvironment(string versionName)
		{
			this.versionName = versionName;
		}

		/// <summary>Gives the context an engine with units in the context's unit system.</summary>
		public bool LoadEngine(ref REXContext context)
		{
			if (context == null)
				return false;
			context.Engine = new REXEngine(context.Control.UnitsSystem);
			return true;
		}

		/// <summary>A folder under REX_DATA (or the program's folder) named after the version and module.</summary>
		public string GetModulePath(PathType type, string moduleName)
		{
			string root = Environment.GetEnvironmentVariable("REX_DATA");
			if (string.IsNullOrEmpty(root))
				root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "REXData");
			string path = Path.Combine(root, versionName);
			if (type == PathType.ptModuleData || type == PathType.ptModule)
				path = Path.Combine(path, moduleName ?? "");
			return path + Path.DirectorySeparatorChar;
		}

		/// <summary>The user's folder the modules write their notes and reports to (REX_DATA or the program's folder, "User").</summary>
		public string GetUserLocation()
		{
			string root = Environment.GetEnvironmentVariable("REX_DATA");
			if (string.IsNullOrEmpty(root))
				root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "REXData");
			string path = Path.Combine(root, "User");
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
