// Part of HostRun, the example that plays the host's part: fills the analysis host stand-in's project
// (RobotOM) from a model file, and prints the joints the host holds (and the RC footing with its bars). One item a line:
//   code joint <number> "<name>"                       the active joint design code
//   unit <IRobotUnitType> "<name>" <decimals>
//   database "<section>" Type=... ShapeType=<code> I_BSDV_D=<value> ...   a section of the host's database
//   label I_LT_BAR_SECTION "<name>" [I_BSDV_...=<value> ...]          loaded from the database by name
//   label I_LT_BAR_MATERIAL "<name>" Type=<IRobotMaterialType>
//   label I_LT_NODE_SUPPORT "<name>" <IRobotNodeSupportFixingDirection>...   the fixed directions
//   node <number> X=.. Y=.. Z=.. [support="<label>"]
//   bar <number> StartNode=.. EndNode=.. [section="<label>"] [material="<label>"]
//   bolts <table> classes <name>...        bolts <table> diameters <name>=<metres>...
//   joint <number> <IRJointConnectionType> Name=".." DefType=.. Node=.. Elements=<bar>,...
//   set <joint> <Part.Property>=<value> ... | material:<IRJointColumnBElementType>=<name> | ceb:<IRJointColumnBaseCEBFailureType>=true
//   select joint <number>                  the joint the host has open (number -1)
//   select bar <number>...
//   extparam "<schema>" <name>=<value> ...  the project's extension parameters (printed back the same way)
//   case <number> "<name>" Nature=<IRobotCaseNature>      a load case (see RobotModel.Results.cs for the
//   storey "<name>" Level=.. Height=..                     storeys and the analysis results)
//   group "<name>" <bars>                  a group of bars ("1 2 5to8")
//   project Type=<IRobotProjectType>       the kind of project (else a 3D structure); its file is the model file
// A value is a number, a word (enum member), true/false, "quoted text", or a,b,c for a list of values.
// Joints are written into the project with SetToRobot once the whole file is read. '#' starts a comment.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using RobotOM;

namespace HostRun
{
	public partial class RobotModel
	{
		private readonly Dictionary<string, string> loaded = new Dictionary<string, string>();

		public RobotApplication Application { get; } = new RobotApplication();

		private RobotProject Project { get { return Application.Project; } }

		public static RobotModel Load(string path)
		{
			RobotModel model = new RobotModel();
			Folder = Path.GetDirectoryName(Path.GetFullPath(path));
			model.Project.FileName = Path.GetFullPath(path);
			List<string[]> lines = File.ReadAllLines(path).Select(Split).Where(words => words.Length > 0).ToList();
			SortedDictionary<int, KeyValuePair<RJointConnectionInfo, RJointConnection>> joints = new SortedDictionary<int, KeyValuePair<RJointConnectionInfo, RJointConnection>>();
			foreach (string[] words in lines.Where(w => w[0] != "select"))
				model.Apply(words, joints);
			foreach (var joint in joints.Values)
				joint.Value.SetToRobot(joint.Key);
			foreach (string[] words in lines.Where(w => w[0] == "select"))
			{
				if (words[1] == "joint")
					model.Project.Connections.Current = int.Parse(words[2]);
				else
					model.Project.Structure.Selection.AddRange(words.Skip(2).Select(int.Parse));
			}
			foreach (string line in model.Describe())
				model.loaded[Key(line)] = line;
			return model;
		}

		/// <summary>Prints the joints the host holds, as model lines. A line that differs from the model file as
		/// it was loaded is marked "# changed", a joint that was not in it "# new"; changedOnly leaves out the rest.</summary>
		public void Print(TextWriter output, bool changedOnly = false)
		{
			List<string> lines = Describe();
			HashSet<string> newJoints = new HashSet<string>();
			foreach (string line in lines)
			{
				string before;
				string[] words = line.Split(' ');
				if (words[0] == "joint" && !loaded.ContainsKey(Key(line)))
				{
					newJoints.Add(words[1]);
					output.WriteLine(line + "   # new");
				}
				else if (words[0] == "set" && newJoints.Contains(words[1]))
					output.WriteLine(line);
				else if (!loaded.TryGetValue(Key(line), out before))
					output.WriteLine(line + "   # new");
				else if (before != line)
					output.WriteLine(line + "   # changed, was: " + before);
				else if (!changedOnly)
					output.WriteLine(line);
			}
			foreach (string key in loaded.Keys.Where(k => !lines.Any(l => Key(l) == k)))
				output.WriteLine("# removed: " + loaded[key]);
			PrintFootingBars(output);
		}

		private void Apply(string[] words, SortedDictionary<int, KeyValuePair<RJointConnectionInfo, RJointConnection>> joints)
		{
			RobotStructure structure = Project.Structure;
			switch (words[0])
			{
				case "code":
					Project.Preferences.SetActiveCode(Parse<IRobotCodeType>("I_CDT_" + words[1].ToUpperInvariant()), int.Parse(words[2]), words[3]);
					break;
				case "unit":
					Project.Preferences.Units.Set(new RobotUnitData { Type = Parse<IRobotUnitType>(words[1]), Name = words[2], Precision = int.Parse(words[3]) });
					break;
				case "database":
					RobotBarSectionData data = new RobotBarSectionData(structure.Labels.SectionBase);
					SetSectionValues(data, words.Skip(2));
					structure.Labels.SectionBase[words[1]] = data;
					break;
				case "label":
					IRobotLabel label = structure.Labels.Create(Parse<IRobotLabelType>(words[1]), words[2]);
					if (label.Data is RobotBarSectionData)
					{
						((RobotBarSectionData)label.Data).LoadFromDBase(words[2]);
						SetSectionValues((RobotBarSectionData)label.Data, words.Skip(3));
					}
					else if (label.Data is RobotNodeSupportData)
					{
						foreach (string direction in words.Skip(3))
							((RobotNodeSupportData)label.Data).SetFixed(Parse<IRobotNodeSupportFixingDirection>(direction), true);
					}
					else
						Assign(label.Data, words.Skip(3));
					structure.Labels.Store(label);
					break;
				case "node":
				case "bar":
					RobotDataObject item = words[0] == "node" ? (RobotDataObject)new RobotNode() : new RobotBar();
					item.Number = int.Parse(words[1]);
					foreach (string assignment in words.Skip(2))
					{
						string name = assignment.Substring(0, assignment.IndexOf('='));
						string value = assignment.Substring(name.Length + 1);
						if (name == "support" || name == "section" || name == "material")
							item.SetLabel(structure.Labels.Create(name == "support" ? IRobotLabelType.I_LT_NODE_SUPPORT : name == "section" ? IRobotLabelType.I_LT_BAR_SECTION : IRobotLabelType.I_LT_BAR_MATERIAL, value));
						else
							Assign(item, new[] { assignment });
					}
					(words[0] == "node" ? structure.Nodes : structure.Bars).Add(item);
					break;
				case "bolts":
					int table = int.Parse(words[1]);
					if (words[2] == "classes")
						Project.Connections.BoltClasses[table] = words.Skip(3).ToList();
					else
						Project.Connections.BoltDiameters[table] = words.Skip(3).Select(w => new KeyValuePair<string, double>(w.Substring(0, w.IndexOf('=')), Number(w.Substring(w.IndexOf('=') + 1)))).ToList();
					break;
				case "joint":
					RJointConnection joint = (RJointConnection)Project.Connections.Create(Parse<IRJointConnectionType>(words[2]));
					if (joint == null)
						throw new FormatException("the host has no joint of type " + words[2]);
					RJointConnectionInfo info = Project.Connections.CreateInfo();
					info.Number = int.Parse(words[1]);
					foreach (string assignment in words.Skip(3))
					{
						if (assignment.StartsWith("Elements="))
							foreach (string bar in assignment.Substring(9).Split(','))
								info.Elements.AddOne(int.Parse(bar));
						else
							Assign(info, new[] { assignment });
					}
					joints[info.Number] = new KeyValuePair<RJointConnectionInfo, RJointConnection>(info, joint);
					break;
				case "set":
					RJointConnection target = joints[int.Parse(words[1])].Value;
					foreach (string assignment in words.Skip(2))
					{
						Match special = Regex.Match(assignment, "^(material|ceb):([A-Z0-9_]+)=(.*)$");
						if (special.Success && special.Groups[1].Value == "material")
							((RJointColumnBase)target).SetMaterialName(Parse<IRJointColumnBElementType>(special.Groups[2].Value), special.Groups[3].Value);
						else if (special.Success)
							((RJointColumnBase)target).TurnedOnVerificationCEBFailure(Parse<IRJointColumnBaseCEBFailureType>(special.Groups[2].Value), bool.Parse(special.Groups[3].Value));
						else
							Assign(target, new[] { assignment });
					}
					break;
				case "project":
					Assign(Project, words.Skip(1));
					break;
				case "group":
					structure.Groups.Create(IRobotObjectType.I_OT_BAR, words[1], string.Join(" ", words.Skip(2)));
					break;
				case "extparam":
					RobotParamSchema extSchema = Project.Structure.ExtParams.Schemas.Create(words[1]);
					foreach (string assignment in words.Skip(2))
						extSchema.SetParam(0, assignment.Substring(0, assignment.IndexOf('=')), assignment.Substring(assignment.IndexOf('=') + 1));
					break;
				case "case":
				case "storey":
				case "forces":
				case "storeyforces":
				case "displacements":
					ApplyResults(words);
					break;
				default:
					if (ApplyConcrete(words))
						break;
					throw new FormatException("unknown model line: " + string.Join(" ", words));
			}
		}

		/// <summary>The project's joints and extension parameters, as model lines.</summary>
		private List<string> Describe()
		{
			List<string> lines = new List<string>();
			foreach (var joint in Project.Connections.All)
			{
				RJointConnectionInfo info = joint.Key;
				lines.Add(string.Format(CultureInfo.InvariantCulture, "joint {0} {1} Name=\"{2}\" DefType={3} Node={4} Elements={5}",
					info.Number, info.Type, info.Name, FirstName(info.DefType), info.Node, info.Elements.ToString().Replace(' ', ',')));
				foreach (string assignment in Leaves(joint.Value, ""))
					lines.Add("set " + info.Number + " " + assignment);
				RJointColumnBase columnBase = joint.Value as RJointColumnBase;
				if (columnBase == null)
					continue;
				foreach (IRJointColumnBElementType element in Enum.GetValues(typeof(IRJointColumnBElementType)))
					lines.Add("set " + info.Number + " material:" + element + "=" + columnBase.GetMaterialName(element));
				foreach (IRJointColumnBaseCEBFailureType check in Enum.GetValues(typeof(IRJointColumnBaseCEBFailureType)))
					lines.Add("set " + info.Number + " ceb:" + check + "=" + columnBase.IsTurnedOnVerificationCEBFailure(check).ToString().ToLowerInvariant());
			}
			lines.Add("select joint " + Project.Connections.Current);
			foreach (var group in Project.Structure.Groups.All)
				lines.Add("group \"" + group.Value.Name + "\" " + group.Value.SelList);
			foreach (RobotParamSchema schema in ((RobotParamServer)Project.Structure.ExtParams).Schemas.All)
				foreach (var value in schema.Values)
					lines.Add("extparam \"" + schema.Name + "\" " + value.Key + "=" + value.Value);
			foreach (var group in Project.Structure.Groups.All)
				lines.Add("group " + group.Key + " \"" + group.Value.Name + "\" " + group.Value.SelList);
			lines.AddRange(DescribeConcrete());
			return lines;
		}

		/// <summary>The first name the enum declares for the value: the host's own spelling, where later ones share
		/// its value (Enum.ToString would pick any of them, e.g. I_JCDT_AUTO for I_JCDT_IN_STRUCTURE).</summary>
		private static string FirstName(Enum value)
		{
			return value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).OrderBy(f => f.MetadataToken).First(f => f.GetValue(null).Equals(value)).Name;
		}

		/// <summary>"Path.To.Property=value" for every value the part holds.</summary>
		private static IEnumerable<string> Leaves(object part, string prefix)
		{
			foreach (PropertyInfo property in part.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.MetadataToken))
			{
				if (property.GetIndexParameters().Length > 0 || property.Name == "ConnectionType")
					continue;
				object value = property.GetValue(part);
				if (value is RJointPart)
				{
					foreach (string leaf in Leaves(value, prefix + property.Name + "."))
						yield return leaf;
				}
				else if (value is RobotValuesArray)
					yield return prefix + property.Name + "=" + string.Join(",", Enumerable.Range(1, ((RobotValuesArray)value).Count).Select(i => Text(((RobotValuesArray)value).Get(i))));
				else if (value is string)
					yield return prefix + property.Name + "=\"" + value + "\"";
				else if (value is double)
					yield return prefix + property.Name + "=" + Text((double)value);
				else
					yield return prefix + property.Name + "=" + (value is bool ? value.ToString().ToLowerInvariant() : value);
			}
		}

		private static void SetSectionValues(RobotBarSectionData data, IEnumerable<string> assignments)
		{
			foreach (string assignment in assignments)
			{
				string name = assignment.Substring(0, assignment.IndexOf('='));
				string value = assignment.Substring(name.Length + 1);
				if (name == "ShapeType")
					data.ShapeType = (IRobotBarSectionShapeType)int.Parse(value);
				else if (name == "Type")
					data.Type = Parse<IRobotBarSectionType>(value);
				else
					data.SetValue(Parse<IRobotBarSectionDataValue>(name), Number(value));
			}
		}

		/// <summary>Sets "Path.To.Property=value" on the object.</summary>
		private static void Assign(object target, IEnumerable<string> assignments)
		{
			foreach (string assignment in assignments)
			{
				int equals = assignment.IndexOf('=');
				string[] path = assignment.Substring(0, equals).Split('.');
				string text = assignment.Substring(equals + 1);
				object owner = target;
				for (int i = 0; i < path.Length - 1; i++)
					owner = Property(owner, path[i]).GetValue(owner);
				PropertyInfo property = Property(owner, path[path.Length - 1]);
				if (property.PropertyType == typeof(RobotValuesArray))
				{
					RobotValuesArray values = (RobotValuesArray)property.GetValue(owner);
					double[] numbers = text.Split(',').Where(v => v.Length > 0).Select(Number).ToArray();
					values.SetSize(numbers.Length);
					for (int i = 0; i < numbers.Length; i++)
						values.Set(i + 1, numbers[i]);
				}
				else if (property.GetSetMethod() == null)
					throw new FormatException(owner.GetType().Name + "." + property.Name + " is worked out by the host, not set");
				else if (property.PropertyType.IsEnum)
					property.SetValue(owner, Enum.Parse(property.PropertyType, text));
				else
					property.SetValue(owner, Convert.ChangeType(text, property.PropertyType, CultureInfo.InvariantCulture));
			}
		}

		private static PropertyInfo Property(object owner, string name)
		{
			PropertyInfo property = owner.GetType().GetProperty(name);
			if (property == null)
				throw new FormatException(owner.GetType().Name + " has no property " + name);
			return property;
		}

		private static string Key(string line)
		{
			int equals = line.IndexOf('=');
			if (line.StartsWith("joint "))
				return line.Substring(0, line.IndexOf(' ', 6));
			if (line.StartsWith("select "))
				return "select";
			if (line.StartsWith("group "))
				return line.Substring(0, line.IndexOf('"', line.IndexOf('"') + 1) + 1);
			return equals > 0 ? line.Substring(0, equals) : line;
		}

		private static double Number(string text) { return double.Parse(text, CultureInfo.InvariantCulture); }

		private static string Text(double value) { return value.ToString("R", CultureInfo.InvariantCulture); }

		private static T Parse<T>(string text) { return (T)Enum.Parse(typeof(T), text); }

		private static string[] Split(string line)
		{
			int hash = line.IndexOf('#');
			if (hash >= 0 && line.Substring(0, hash).Count(c => c == '"') % 2 == 0)
				line = line.Substring(0, hash);
			return Regex.Matches(line, "(?:\"[^\"]*\"|[^\\s\"])+").Cast<Match>().Select(m => m.Value.Replace("\"", "")).ToArray();
		}
	}
}
