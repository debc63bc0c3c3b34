// Stand-in for the extension framework's unit settings (Autodesk.REX.Framework): the engine's unit
// system and its unit categories, which a host may set through CategoryEventHandler while
// SetCategories runs. The conversions themselves are the modules' own (REX.Common.REXUnits).
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
	public delegate void REXUnitsCategoryEventHandler(object sender, ref REXUnitsCategorySettingsEventArgs e);

	public class REXEngineUnits
	{
		public REXEngineUnits(REXUnitsSystemType system)
		{
			System = system;
			DecimalSeparator = ".";
			Categories = new Dictionary<string, REXUnitsCategorySettingsEventArgs>();
		}

		/// <summary>The unit system the display units follow.</summary>
		public REXUnitsSystemType System { get; set; }
		public REXUnitsSystemType UnitsSystem { get { return System; } set { System = value; } }
		public string DecimalSeparator { get; set; }
		/// <summary>The unit categories by name, with their display settings.</summary>
		public Dictionary<string, REXUnitsCategorySettingsEventArgs> Categories { get; private set; }

		public event REXUnitsCategoryEventHandler CategoryEventHandler;

		/// <summary>Raises CategoryEventHandler for each category the host has a unit of its own for (an
		/// ExternalUnitId), so the host may set its units.</summary>
		public void SetCategories(REXInterfaceType type)
		{
			if (CategoryEventHandler == null)
				return;
			foreach (string name in new List<string>(Categories.Keys))
			{
				REXUnitsCategorySettingsEventArgs e = Categories[name];
				if (e.ExternalUnitId == null)
					continue;
				CategoryEventHandler(this, ref e);
				Categories[name] = e;
			}
		}
	}

	public class REXUnitsCategorySettingsEventArgs : System.EventArgs
	{
		public REXUnitsCategorySettingsEventArgs() { Data = new Dictionary<string, object>(); }

		public string Name { get; set; }
		public object ExternalUnitId { get; set; }
		public double Precision { get; set; }
		public bool Exponential { get; set; }
		public Dictionary<string, object> Data { get; private set; }
	}
}
