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
		mcTimes = RevitNative,
		Robot = 2,
		I_RPT_ROBOT = Robot,
		IFT_Robot_Application = Robot,
		IF_ROBOT = Robot,
		REX_IT_ROBOT = Robot,
		ASD = 3,
		I_IT_DESIGNER = ASD,
		IT_LandDeskTop = 4,
		Standalone = 5,
		IFT_Structure_3D = 6,
		/// <summary>A caller's own API, in SI units (metres).</summary>
		IFT_APIm = 7,
		I_IT_EXE = Standalone,
	}

	public enum REXResultType { UNDEFINED = 0, OK = 1, CANCEL = 2, ERROR = 3 }

	public enum REXMode { RT = 0, Standalone = 1 }

	public enum REXControlMode { Full = 0, Silent = 1 }

	public enum REXUnitsSystemType { METRIC = 0, IMPERIAL = 1 }

	public enum REXVersionType { Beta01, Beta02, Beta03, Final, Update01, Update02 }

	public enum REXCommandType { COM_MSG = 0, I_RCT_EXTENSION_STATUS = 1, CMD_UI_EVENT = I_RCT_EXTENSION_STATUS, I_RCT_INTERFACE = 2, CMD_CONTROL_EVENT = I_RCT_INTERFACE, I_CT_INTERNAL = 3, I_CT_DIALOGLINK = 4 }

	/// <summary>Options of the module's window the framework shows (flags of REXLayout.ConstOptions).</summary>
	[System.Flags]
	public enum REXInterfaceOptions { I_MO_PAGE_ZOOM_BUTTON = 0x20000, I_MO_HIDE_DIGITIZER_BUTTON = 0x40000 }

	/// <summary>Why the framework asks a module whether it may close.</summary>
	public enum REXCanCloseType { DEFAULT = 0, OK = 1, CANCEL = 2, LOAD = 3 }

	public enum REXErrorLevel { INFO = 0, WARNING = 1, ERROR = 2, CRITICAL = 3 }

	/// <summary>How a unit category is shown: a number (PT_FT_IN, which the unit controls take as a
	/// float), a fraction, degrees-minutes-seconds, or as text only.</summary>
	public enum REXUnitsDisplayTypes { PT_FT_IN = 0, PT_Fract = 1, PT_DMS = 2, PT_Display = 3 }
}
