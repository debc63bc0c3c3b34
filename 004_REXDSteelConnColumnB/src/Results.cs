/*
 * Holds two result values, C and D, which start at 0.0 in either unit system and are stored as two
 * doubles under format version 1.
 */
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnColumnB
{
	internal class Results : REXResults
	{
		public double C;
		public double D;

		public Results(REXExtension Ext) :
			base(Ext)
		{
			VersionCurrent = 1;
		}

		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			if (REXUnitsSystemType.METRIC == UnitsSystem)
			{
				C = 0.0;
				D = 0.0;
			}
			else if (REXUnitsSystemType.IMPERIAL == UnitsSystem)
			{
				C = 0.0;
				D = 0.0;
			}
		}

		#region I/O Data Operations

		protected override bool OnSave(ref System.IO.BinaryWriter Data)
		{
			Data.Write(C);
			Data.Write(D);

			return true;
		}

		protected override bool OnLoad(ref System.IO.BinaryReader Data)
		{
			// Data saved before version 1 leaves C and D as they were; the read order must match
			// the write order in OnSave.
			if (VersionLoaded >= 1)
			{
				C = Data.ReadDouble();
				D = Data.ReadDouble();
			}

			return true;
		}
		#endregion
	}
}
