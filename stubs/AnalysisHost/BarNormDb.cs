// Stand-in for the analysis host's bar-norm database library (ROBarNormDbLib): a database of reinforcing
// steel grades, their bar diameters (name, diameter, maximum length, plain or ribbed) and hook angles.
// Here the database is a plain text file, one record a line:
//   units metric|imperial
//   steel <grade> plain|ribbed
//   diam <grade> <name> <diameter> <max length>     (mm for metric databases, inches otherwise)
//   hook <angle in degrees>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ROBarNormDbLib
{
	public class BarNormDb
	{
		private class Diam
		{
			public string Name;
			public double Value;
			public double MaxLength;
		}

		private readonly List<string> steels = new List<string>();
		private readonly List<bool> plain = new List<bool>();
		private readonly List<List<Diam>> diams = new List<List<Diam>>();
		private readonly List<double> hooks = new List<double>();
		private bool metric = true;

		/// <summary>Reads the database file; false when it cannot be read.</summary>
		public bool Open(string path)
		{
			steels.Clear(); plain.Clear(); diams.Clear(); hooks.Clear(); metric = true;
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
				return false;
			foreach (string raw in File.ReadAllLines(path))
			{
				string[] w = raw.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (w.Length == 0 || w[0].StartsWith("#"))
					continue;
				switch (w[0])
				{
					case "units": metric = w[1] != "imperial"; break;
					case "steel":
						steels.Add(w[1]);
						plain.Add(w.Length > 2 && w[2] == "plain");
						diams.Add(new List<Diam>());
						break;
					case "diam":
						int i = steels.IndexOf(w[1]);
						if (i >= 0)
							diams[i].Add(new Diam { Name = w[2], Value = Num(w[3]), MaxLength = Num(w[4]) });
						break;
					case "hook": hooks.Add(Num(w[1])); break;
				}
			}
			return true;
		}

		private static double Num(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

		public int IsMetric() { return metric ? 1 : 0; }
		public int SteelSize() { return steels.Count; }
		public string GetSteel(int steel) { return steels[steel]; }
		public int Steel_DiamSize(int steel) { return diams[steel].Count; }
		public string GetSteelDiam_Name(int steel, int diam) { return diams[steel][diam].Name; }
		public double GetSteelDiam(int steel, int diam) { return diams[steel][diam].Value; }
		public double GetSteelDiam_MaxLength(int steel, int diam) { return diams[steel][diam].MaxLength; }
		/// <summary>1 for a plain (smooth) bar, 0 for a ribbed one.</summary>
		public int GetSteelDiam_IsPlain(int steel, int diam) { return plain[steel] ? 1 : 0; }
		public int HookAngleSize() { return hooks.Count; }
		public double GetHookAngle(int hook) { return hooks[hook]; }
	}
}
