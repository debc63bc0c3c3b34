// Stand-in for the extension framework's data store: the framework keeps a module's saved data per
// document element, so a later run on the same element reads what an earlier run saved. Here each
// entry is a file in REX_STORE (default: <temp>/rex-store); Written lists the keys saved in this run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.REX.Framework
{
	public static class REXDataStore
	{
		private static readonly List<string> written = new List<string>();

		public static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("REX_STORE");
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "rex-store") : folder;
			}
		}

		public static IList<string> Written { get { return written; } }

		private static string FileOf(string key)
		{
			string name = new string(key.Select(c => char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_').ToArray());
			return Path.Combine(Folder, name + ".dat");
		}

		public static void Save(string key, byte[] data)
		{
			Directory.CreateDirectory(Folder);
			File.WriteAllBytes(FileOf(key), data);
			if (!written.Contains(key))
				written.Add(key);
		}

		/// <summary>The data saved under the key, or null.</summary>
		public static byte[] Load(string key)
		{
			string file = FileOf(key);
			return File.Exists(file) ? File.ReadAllBytes(file) : null;
		}

		public static bool Remove(string key)
		{
			string file = FileOf(key);
			if (!File.Exists(file))
				return false;
			File.Delete(file);
			return true;
		}
	}
}
