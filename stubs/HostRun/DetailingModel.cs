// Part of HostRun, the example that plays the host's part: fills the detailing host stand-in's model
// (ASD.RbcsCommon.RbcsModel) from a model file, and prints its parts and connections. One item a line:
//   units <1: millimetres>                the model's length unit
//   material <name>...                    the steel materials; plate-material <name>: the default plate
//   bolt-diameter <mm>...  bolt-grade <name>...     the bolt table
//   profile <id> <section> <DUT|W|UPN|L|TUBE> d=.. bf=.. tw=.. tf=.. ra=.. start=x,y,z end=x,y,z web=x,y,z material=<name>
//   pick <id>...                          the parts the user picks for a new joint (the column, then the beam)
//   select <id>...                        what the user selects on screen (a multiple copy's profiles)
// '#' starts a comment.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ASD.RbcsCommon;
using ASD.RbcsCommon.RBCSGeometry;
using ASD.RbcsCommon.RBCSParts;

namespace HostRun
{
	public static class DetailingModel
	{
		public static void Load(string path)
		{
			RbcsModel.Clear();
			foreach (string line in File.ReadAllLines(path))
			{
				string[] words = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				string[] rest = words.Skip(1).ToArray();
				switch (words[0])
				{
					case "units": RbcsModel.Units = int.Parse(rest[0]); break;
					case "material": RbcsModel.Materials.AddRange(rest); break;
					case "plate-material": RbcsModel.DefaultPlateMaterial = rest[0]; break;
					case "bolt-diameter": RbcsModel.BoltDiameters.AddRange(rest.Select(Number)); break;
					case "bolt-grade": RbcsModel.BoltGrades.AddRange(rest); break;
					case "pick": foreach (string id in rest) RbcsModel.Picks.Enqueue(int.Parse(id)); break;
					case "select": RbcsModel.ScreenSelection.AddRange(rest.Select(int.Parse)); break;
					case "profile": Profile(rest); break;
					default: throw new FormatException("unknown line: " + line);
				}
			}
		}

		private static void Profile(string[] words)
		{
			RbcsProfile profile = new RbcsProfile { SecType = words[1], SecID = (int)Enum.Parse(typeof(RbcsProfile.eBuiltInSec), words[2]) };
			foreach (string[] pair in words.Skip(3).Select(w => w.Split('=')))
			{
				switch (pair[0])
				{
					case "start": profile.SPathPoint = Point(pair[1]); break;
					case "end": profile.EPathPoint = Point(pair[1]); break;
					case "web": Point3d w = Point(pair[1]); profile.WebDirection = new Vector3d(w.x, w.y, w.z); break;
					case "material": profile.Material = pair[1]; break;
					default: typeof(RbcsProfile).GetProperty(pair[0]).SetValue(profile, Number(pair[1])); break;
				}
			}
			// The model's id: parts made later get the next ones.
			int id = int.Parse(words[0]);
			while (RbcsModel.NewId() < id) { }
			profile.IDPart = id;
			profile.Update(true);
		}

		private static double Number(string text)
		{
			return double.Parse(text, CultureInfo.InvariantCulture);
		}

		private static Point3d Point(string text)
		{
			double[] xyz = text.Split(',').Select(Number).ToArray();
			return new Point3d(xyz[0], xyz[1], xyz[2]);
		}

		/// <summary>The model's parts (profiles with their cuts, and what connections made: plates, bolts,
		/// welds) and its connections with their joined parts and stored text.</summary>
		public static void Print(TextWriter output)
		{
			foreach (RbcsPart part in RbcsModel.Parts.Keys.OrderBy(id => id).Select(RbcsModel.Get))
				output.WriteLine(Describe(part) + (part.Connection != 0 ? "  (joint " + part.Connection + ")" : ""));
			foreach (var connection in RbcsModel.Connections.OrderBy(c => c.Key))
			{
				RbcsConnectionRecord c = connection.Value;
				if (c.DefaultKey != null)
					output.WriteLine("default object " + connection.Key + ": " + c.Name + " " + c.DefaultKey + " text=" + Short(c.Text));
				else
					output.WriteLine("joint " + connection.Key + ": " + c.Name + " at " + c.Origin + " parts " + string.Join(",", c.BaseParts)
						+ " made " + string.Join(",", c.Made) + (c.Valid ? " valid" : "") + " text=" + Short(c.Text));
			}
		}

		private static string Describe(RbcsPart part)
		{
			string head = "part " + part.IDPart + ": ";
			RbcsProfile profile = part as RbcsProfile;
			if (profile != null)
				return head + "profile " + profile.SecType + " " + profile.SPathPoint + " -> " + profile.EPathPoint + " " + profile.Material
					+ string.Concat(profile.Machinings.Select(m => "; cut at " + m.Origin + " normal " + m.Normal));
			RbcsPlate plate = part as RbcsPlate;
			if (plate != null)
				return head + "plate " + Text(plate.Length) + " x " + Text(plate.With) + " x " + Text(plate.Thick) + " at " + plate.Origin
					+ " direction " + plate.Direction + " normal " + plate.Normal + " " + plate.Material;
			RbcsBolt bolt = part as RbcsBolt;
			if (bolt != null)
				return head + "bolts " + bolt.MapRows + " x " + bolt.MapCols + " d" + Text(bolt.Diameter) + " " + bolt.Grade + " at " + bolt.Origin
					+ " rows " + string.Join(",", bolt.MapIrregDistRow.Select(Text)) + " columns " + string.Join(",", bolt.MapIrregDistCol.Select(Text))
					+ " through " + string.Join(",", bolt.BoltedParts);
			RbcsAutoWeld weld = part as RbcsAutoWeld;
			if (weld != null)
				return head + "weld " + Text(weld.WeldThick) + " of part " + weld.SlavePart + " to " + weld.MasterPart + ", welded length " + Text(weld.WeldedLength);
			return head + part.GetType().Name;
		}

		private static string Short(string text)
		{
			return text.Length > 40 ? text.Substring(0, 40) + "… (" + text.Length + " chars)" : text;
		}

		private static string Text(double value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}
}
