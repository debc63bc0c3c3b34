using System.Collections.Generic;

namespace REX.DSteelConnBeamData
{
	public partial class Data
	{
		/// <summary>A length or other value the pages edit by reference.</summary>
		public class RexDouble
		{
			public double val;

			public RexDouble() { }
			public RexDouble(double v) { val = v; }
		}

		/// <summary>The joint's components as the selection page chooses them.</summary>
		public class SelectionParams
		{
			public enum BeamType { web, flange, profile }
			/// <summary>A stiffener's length: long (between the girder's flanges) or short (the beam's depth).
			/// The spellings that mean the same share one value.</summary>
			public enum StiffType { Long = 0, long_s = Long, none = Long, Short = 1, short_s = Short }

			public BeamType beamType = BeamType.web;
			public bool beamExistLeft;
			public bool symmetrical;
			public bool angle = true;
			public bool plate;
			public bool stiff;
			public bool seat;
			public StiffType stiffLeft = StiffType.Long;
			public StiffType stiffRight = StiffType.Long;
		}

		/// <summary>The code, the bolt choices and the shear setting of all bolts.</summary>
		public class GlobalParams
		{
			/// <summary>The bolts' layout; the angle editor's old-code combo names it by its pictures (M16 vertical, M12 horizontal).</summary>
			public enum BoltsType { vertical, horizontal, M16 = vertical, M12 = horizontal }
			public enum ConnectionType { b2g, b2c, g2b }

			public JointCodeNumber code = JointCodeNumber.EURO2004;
			public BoltsType boltsType = BoltsType.vertical;
			public ConnectionType connectionType = ConnectionType.b2g;
			public bool isAllShearPortion;
			public ShearPortionType allShearPortion = ShearPortionType.unthreaded;
			public bool isFromStructure;
			public string[] availableMaterials = new string[0];
			public List<string> BoltsClassVector = new List<string>();
			public List<string> BoltsDimensionNamesVector = new List<string>();
		}

	}
}
