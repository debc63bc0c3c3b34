/*
 * Holds the ten weld thicknesses and writes them as ten doubles; this is the last block
 * Data.OnSave writes. Save takes the values from Values, while Load assigns the fields one by one,
 * so both must keep the same order.
 */
using System.IO;

namespace REX.DSteelConnSplice
{
	public partial class Data
	{
		/// <summary>
		/// The weld thicknesses of the welded plates, on the left (the host's secondary) and the
		/// right (primary) bar.
		/// </summary>
		public class WeldsParams
		{
			public double webThicknessLeft;
			public double webThicknessRight;
			public double upperFlangeExternalThicknessLeft;
			public double upperFlangeExternalThicknessRight;
			public double upperFlangeInternalThicknessLeft;
			public double upperFlangeInternalThicknessRight;
			public double lowerFlangeExternalThicknessLeft;
			public double lowerFlangeExternalThicknessRight;
			public double lowerFlangeInternalThicknessLeft;
			public double lowerFlangeInternalThicknessRight;

			/// <summary>
			/// Lists the thicknesses in save order: web, then upper flange external, upper
			/// internal, lower external and lower internal, each left before right. Reordering this
			/// array without changing Load swaps the values on reload.
			/// </summary>
			private double[] Values()
			{
				return new[] { webThicknessLeft, webThicknessRight, upperFlangeExternalThicknessLeft, upperFlangeExternalThicknessRight, upperFlangeInternalThicknessLeft, upperFlangeInternalThicknessRight, lowerFlangeExternalThicknessLeft, lowerFlangeExternalThicknessRight, lowerFlangeInternalThicknessLeft, lowerFlangeInternalThicknessRight };
			}

			internal void Save(BinaryWriter w)
			{
				foreach (double value in Values())
					w.Write(value);
			}

			/// <summary>
			/// Reads 80 bytes: ten doubles of eight bytes each.
			/// </summary>
			internal void Load(BinaryReader r)
			{
				webThicknessLeft = r.ReadDouble();
				webThicknessRight = r.ReadDouble();
				upperFlangeExternalThicknessLeft = r.ReadDouble();
				upperFlangeExternalThicknessRight = r.ReadDouble();
				upperFlangeInternalThicknessLeft = r.ReadDouble();
				upperFlangeInternalThicknessRight = r.ReadDouble();
				lowerFlangeExternalThicknessLeft = r.ReadDouble();
				lowerFlangeExternalThicknessRight = r.ReadDouble();
				lowerFlangeInternalThicknessLeft = r.ReadDouble();
				lowerFlangeInternalThicknessRight = r.ReadDouble();
			}
		}
	}
}
