// Stand-in for the extension framework's configuration and assembly resolver
// (Autodesk.REX.Framework.REXConfiguration, REXAssemblies): the framework version a module was built
// for, and the lookup of assemblies the host cannot find, beside the module's own.
using System;
using System.IO;
using System.Reflection;

namespace Autodesk.REX.Framework
{
	public static class REXConfiguration
	{
		public static REXConfigurationControl Control { get; } = new REXConfigurationControl();

		/// <summary>Reads the configuration of the module's assembly: the framework version is the
		/// assembly's major.minor version.</summary>
		public static void Initialize(Assembly module)
		{
			Version version = module.GetName().Version;
			Control.VersionName = version.Major + "." + version.Minor;
			Control.ModuleDirectory = Path.GetDirectoryName(module.Location);
		}
	}

	public class REXConfigurationControl
	{
		public string VersionName { get; set; } = "";

		/// <summary>Where the module's assembly lies.</summary>
		public string ModuleDirectory { get; set; } = "";
	}

	public static class REXAssemblies
	{
		/// <summary>The assembly asked for, from the module's folder (or its version subfolder); null when
		/// it is not there.</summary>
		public static Assembly Resolve(object sender, ResolveEventArgs args, string versionName, Assembly module)
		{
			string name = new AssemblyName(args.Name).Name + ".dll";
			string directory = Path.GetDirectoryName(module.Location);
			foreach (string path in new[] { Path.Combine(directory, name), Path.Combine(directory, versionName, name) })
				if (File.Exists(path))
					return Assembly.LoadFrom(path);
			return null;
		}
	}
}
