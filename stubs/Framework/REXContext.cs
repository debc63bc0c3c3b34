// Stand-in for the extension framework's run context (Autodesk.REX.Framework.REXContext): what the
// host hands a module (product, objects, unit system, parent window) and what it gets back (result).
using System.Collections.Generic;
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
	public class REXContext
	{
		public REXContext()
		{
			Control = new REXControlContext();
			Product = new REXProductContext();
			Extension = new REXExtensionResult();
			System = new REXSystemContext();
			Name = "";
		}

		/// <summary>The module's name, as the framework knows it.</summary>
		public string Name { get; set; }
		public REXControlContext Control { get; private set; }
		public REXProductContext Product { get; private set; }
		public REXExtensionResult Extension { get; private set; }
		/// <summary>The framework's own parts (its resources).</summary>
		public REXSystemContext System { get; private set; }
		/// <summary>Set by REXEnvironment.LoadEngine.</summary>
		public REXEngine Engine { get; set; }
	}

	public class REXControlContext
	{
		public REXMode Mode { get; set; }
		public REXControlMode ControlMode { get; set; }
		public REXUnitsSystemType UnitsSystem { get; set; }
		public IWin32Window Parent { get; set; }
		/// <summary>The culture the framework's user interface runs in ("en-US" …; empty for the invariant culture).</summary>
		public string CultureInfoName { get { return System.Globalization.CultureInfo.CurrentUICulture.Name; } }
	}

	public class REXProductContext
	{
		public REXProductContext()
		{
			Objects = new Dictionary<string, object>();
			Data = new Dictionary<string, object>();
		}

		public REXInterfaceType Type { get; set; }
		/// <summary>Host objects by name ("ExternalCommandData", "Elements", "RobotApplication" …).</summary>
		public Dictionary<string, object> Objects { get; private set; }
		public Dictionary<string, object> Data { get; private set; }
	}

	public class REXExtensionResult
	{
		public REXExtensionResult() { Name = ""; }

		public REXResultType Result { get; set; }
		/// <summary>The extension's name, under which it keeps its data on host elements; set by the one that loads it.</summary>
		public string Name { get; set; }
	}

	/// <summary>The loaded engine: its unit settings.</summary>
	public class REXEngine
	{
		public REXEngine(REXUnitsSystemType system)
		{
			Units = new REXEngineUnits(system);
		}

		public REXEngineUnits Units { get; private set; }
	}

	public class REXSystemContext
	{
		public REXSystemContext() { Resources = new REXSystemResources(); }

		public REXSystemResources Resources { get; private set; }
		/// <summary>The licence level the framework runs at. The stand-in has no licence to grant: it runs at the demo level.</summary>
		public REXLevel Level { get { return REXLevel.DEMO; } }
	}

	/// <summary>The framework's resources: the icon its windows carry.</summary>
	public class REXSystemResources
	{
		public object EngineIcon()
		{
			return System.Drawing.SystemIcons.Application;
		}
	}
}
