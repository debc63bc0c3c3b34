using System;
using System.Collections.Generic;
using System.Linq;
using RobotOM;
using REX.Common;
using Ex = Autodesk.REX.Framework;

namespace REX.Common.Robot.Tools
{
	public static class Converter
	{
		/// <summary>
		/// Converts from Design stream to Robot - from base units to interface units
		/// </summary>
		/// <param name="input">Input values list</param>
		/// <param name="output">Output Robot-compatible collection</param>
		public static void Convert(List<double> input, RobotValuesArray output, Ex.EUnitType units, REXExtension ext)
		{
			// Robot arrays are 1-based while the list is enumerated from its start.
			int i = 1;
			// Sized to the input before Set, so every index 1..Count exists.
			output.SetSize(input.Count);
			foreach (double val in input)
			{
				output.Set(i, ext.Units.Interface(val, units, 1, Ex.REXInterfaceType.Robot));
				i += 1;
			}
		}
		/// <summary>
		/// Converts from Robot to Design stream - from interface units to base units
		/// </summary>
		/// <param name="input">Input values collection</param>
		/// <param name="output">Output list</param>
		public static void Convert(RobotValuesArray input, ref List<double> output, int count, Ex.EUnitType units, REXExtension ext)
		{
			// Cleared first, so earlier contents are discarded.
			output.Clear();
			// Stops at the smaller of input.Count and count: 10 values with count 4 give 4.
			for (int i = 1; i <= input.Count && i <= count; i++)
			{
				output.Add(ext.Units.Base(input.Get(i), units, Ex.REXInterfaceType.Robot));
			}
		}
		/// <summary>
		/// Converts from Robot to Design stream - from interface units to base units
		/// </summary>
		/// <param name="input">Input values collection</param>
		/// <param name="output">Output array</param>
		public static void Convert(RobotValuesArray input, ref double[] output, Ex.EUnitType units, REXExtension ext)
		{
			int n = input.Count;
			// Replaces whatever array the caller passed; empty input gives a zero-length array.
			output = new double[n];
			for (int i = 1; i <= n; i++)
			{
				output.SetValue(ext.Units.Base(input.Get(i), units, Ex.REXInterfaceType.Robot), i - 1);
			}
		}
		/// <summary>
		/// Converts from Robot to Design stream - values in interface units
		/// </summary>
		/// <param name="input">Input values collection</param>
		/// <param name="output">Output list</param>
		public static void Convert(RobotNamesArray input, ref List<string> output)
		{
			output.Clear();
			// Names are copied as they are, with no unit conversion.
			for (int i = 1; i <= input.Count; i++)
			{
				output.Add(input.Get(i));
			}
		}
		/// <summary>
		/// Converts from Robot to Design stream - values in interface units
		/// </summary>
		/// <param name="input">Input values collection</param>
		/// <param name="output">Output array</param>
		public static void Convert(RobotNamesArray input, ref string[] output)
		{
			int n = input.Count;
			output = new string[n];
			for (int i = 1; i <= n; i++)
			{
				// Robot index i goes to array slot i - 1.
				output.SetValue(input.Get(i), i - 1);
			}
		}
	}
}
