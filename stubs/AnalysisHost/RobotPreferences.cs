// Stand-in for the analysis host's project preferences (RobotOM): the active design codes and the
// display units.
using System.Collections.Generic;

namespace RobotOM
{
	public class RobotPreferences
	{
		private readonly Dictionary<IRobotCodeType, KeyValuePair<int, string>> codes = new Dictionary<IRobotCodeType, KeyValuePair<int, string>>();

		public RobotPreferences()
		{
			Units = new RobotUnitServer();
		}

		public RobotUnitServer Units { get; private set; }

		/// <summary>The active code's number; 0 when none is set.</summary>
		public int GetActiveCodeNumber(IRobotCodeType type)
		{
			KeyValuePair<int, string> code;
			return codes.TryGetValue(type, out code) ? code.Key : 0;
		}

		/// <summary>The active code's name; empty when none is set.</summary>
		public string GetActiveCode(IRobotCodeType type)
		{
			KeyValuePair<int, string> code;
			return codes.TryGetValue(type, out code) ? code.Value : "";
		}

		public void SetActiveCode(IRobotCodeType type, int number, string name)
		{
			codes[type] = new KeyValuePair<int, string>(number, name);
		}
	}

	public class RobotUnitServer
	{
		private readonly Dictionary<IRobotUnitType, RobotUnitData> units = new Dictionary<IRobotUnitType, RobotUnitData>();

		/// <summary>The unit set for the type, or null when the project has none.</summary>
		public RobotUnitData Get(IRobotUnitType type)
		{
			RobotUnitData unit;
			return units.TryGetValue(type, out unit) ? unit : null;
		}

		public void Set(RobotUnitData unit) { units[unit.Type] = unit; }
	}

	/// <summary>A display unit: its name, the number of decimals shown, and whether values show as exponents.</summary>
	public class RobotUnitData
	{
		public IRobotUnitType Type { get; set; }
		public string Name { get; set; }
		public int Precision { get; set; }
		public bool E { get; set; }
	}

	public interface IRobotUnitComplexData
	{
		string Name { get; }
		string Name2 { get; }
	}

	/// <summary>A unit made of two (force and length for a moment: "kN" and "m").</summary>
	public class RobotUnitComplexData : RobotUnitData, IRobotUnitComplexData
	{
		public string Name2 { get; set; }
	}
}
