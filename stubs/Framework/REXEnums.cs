// Stand-in for the extension framework's enums (Autodesk.REX.Framework). The framework itself does
// not run here; the members are the ones the modules call. Spellings that mean the same share one value.
namespace Autodesk.REX.Framework
{
	/// <summary>The host product a module runs in.</summary>
	public enum REXInterfaceType
	{
		Undefined = 0,
		REX_IT_UNDEFINED = Undefined,
		RevitNative = 1,
		IT_Revit = RevitNative,
		REVIT = RevitNative,
		mcTimes = RevitNative,
		Revit = RevitNative,
		REXInterfaceApp_Revit = RevitNative,
		RI_RevitPlugin_2013 = RevitNative,
		Robot = 2,
		I_RPT_ROBOT = Robot,
		IFT_Robot_Application = Robot,
		ROBOT = Robot,
		REXInterfaceApp_Robot = Robot,
		REX_INTERFACE_ROBOT = Robot,
		RI_RobotWindowsApp_2012 = Robot,
		IF_ROBOT = Robot,
		REX_IT_ROBOT = Robot,
		ASD = 3,
		ADSK = ASD,
		AUTODESK_AUTOCAD = ASD,
		I_IT_DESIGNER = ASD,
		REX_IF_RSAP = Robot,
		/// <summary>The analysis host's RC element (beam, column, footing) module.</summary>
		RIF_CELL = Robot,
		/// <summary>Values exchanged with the analysis host: its base units.</summary>
		MEASURE = Robot,
		AUTODESK_INVENTOR = ASD,
		/// <summary>The detailing host's connection checker.</summary>
		REX_IF_CHCON = 9,
		IT_LandDeskTop = 4,
		Standalone = 5,
		IFT_Structure_3D = 6,
		/// <summary>A caller's own API, in SI units (metres).</summary>
		IFT_APIm = 7,
		I_IT_EXE = Standalone,
		/// <summary>The module's own window: values as the user enters them (base units).</summary>
		REX_INTERFACE_GUI = 8,
		/// <summary>A module run by another module inside the framework, with no host of its own.</summary>
		Internal = 10,
		REXInterfaceTypeUNKNOWN = Undefined,
		REXInterfaceTypeREVIT = RevitNative,
		/// <summary>The CAD host's building-services edition.</summary>
		REXInterfaceTypeREVITMEP = 13,
		/// <summary>A macro (script) caller.</summary>
		REXInterfaceTypeVBA = 11,
		/// <summary>The content generator (families of the CAD host).</summary>
		REXInterfaceTypeCONTENT_GENERATOR = 12,
		/// <summary>Any host (defaults that do not depend on the host).</summary>
		ALL = 13,
	}

	/// <summary>The licence level the framework runs at.</summary>
	public enum REXLevel { DEMO = 0 }

	public enum REXResultType { UNDEFINED = 0, OK = 1, CANCEL = 2, UserAbort = CANCEL, Cancel = CANCEL, ERROR = 3, RunError = ERROR, Exit = 4 }

	public enum REXMode { RT = 0, Extension = RT, Standalone = 1, REX_MODE_STANDALONE = Standalone, AddinService = 2 }

	public enum REXControlMode { Full = 0, DirectAPIAccess = Full, ServiceDirectAccess = Full, Silent = 1 }

	public enum REXUnitsSystemType { METRIC = 0, SI = METRIC, IMPERIAL = 1, US = IMPERIAL, IMP = IMPERIAL, REXUnitsSystemMetric = METRIC, REXUnitsSystemImperial = IMPERIAL, REXSI = METRIC, Italian = 2 }

	public enum REXVersionType
	{
		Beta01, Beta02, Beta03, Final, Update01, Update02,
		/// <summary>The versions of a module's parts: its root, the foundation, database, framework and
		/// the module itself.</summary>
		eRootVersion, eFoundationVersion, eDatabaseVersion, eFrameworkVersion, eAppVersion,
	}


	/// <summary>Options of the module's window the framework shows (flags of REXLayout.ConstOptions).</summary>
	[System.Flags]
	public enum REXInterfaceOptions { I_MO_PAGE_ZOOM_BUTTON = 0x20000, I_MO_HIDE_DIGITIZER_BUTTON = 0x40000 }
	public enum REXCommandType
	{
		COM_MSG = 0,
		IREX_MESSAGE_TO_EXTERNAL_EXTENSION = COM_MSG,
		RCC_COMMAND = COM_MSG,
		I_RCT_EXTENSION_STATUS = 1,
		IREX_ASK_STATUS = I_RCT_EXTENSION_STATUS,
		RCC_QUERY = I_RCT_EXTENSION_STATUS,
		I_RCT_INTERFACE = 2,
		APIInterfaceRequest = I_RCT_INTERFACE,
		CMD_UI_EVENT = I_RCT_EXTENSION_STATUS,
		CMD_CONTROL_EVENT = I_RCT_INTERFACE,
		I_CT_INTERNAL = 3,
		I_CT_DIALOGLINK = 4,
	}

	/// <summary>Why the framework asks a module whether it may close.</summary>
	public enum REXCanCloseType { DEFAULT = 0, OK = 1, CANCEL = 2, Cancel = CANCEL, LOAD = 3 }

	public enum REXErrorLevel
	{
		INFO = 0, Information = INFO,
		WARNING = 1, Warning = WARNING,
		ERROR = 2, Error = ERROR,
		/// <summary>An error that stops the run.</summary>
		CRITICAL = 3, Critical = CRITICAL, STOP = CRITICAL, Abort = CRITICAL, Fail = CRITICAL, Fatal = CRITICAL, FATAL = CRITICAL, LEVEL_STRONG = CRITICAL,
	}

	/// <summary>How a unit category is shown: a number (PT_FT_IN, which the unit controls take as a
	/// float), a fraction, degrees-minutes-seconds, or as text only.</summary>
	public enum REXUnitsDisplayTypes { PT_FT_IN = 0, PT_Fract = 1, PT_DMS = 2, PT_Display = 3 }
}
