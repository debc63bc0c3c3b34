// Part of HostRun, the example that plays the host's part: fills the CAD host stand-in's document
// from a model file. One element a line: "<id> <Class> Property=value ...", where a value is a
// number, a word (enum member), "quoted text", @id (another element or its id), x,y,z (a point),
// point(x,y,z), line(x,y,z;x,y,z) or r,g,b for a colour. Other lines:
//   param <id> "<name>" <StorageType> <value> [builtin=NAME | shared]
//   binding "<parameter name>" <Instance|Type> <ParameterGroup> <ParameterType> <Category>...
//   select <id>...
//   rebar host=@id type=@bar type [style=Standard|StirrupTie] [hooks=@start,@end (- for none)] [shape=@id] normal=x,y,z
//         [count=<n> spacing=<s>] line(x,y,z;x,y,z)...     a bar set the user made in its host (the next free id)
// '#' starts a comment. Categories are written OST_Name or OST_Name|Display name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace HostRun
{
	public class CadModel
	{
		/// <summary>
		/// Here the document is built with a plain constructor, unlike Revit, where Document has no
		/// public constructor and documents come from the application.
		/// </summary>
		public Document Document { get; } = new Document();
		public List<ElementId> Selected { get; } = new List<ElementId>();

		public static CadModel Load(string path)
		{
			CadModel model = new CadModel();
			model.Document.Title = Path.GetFileNameWithoutExtension(path);
			List<string[]> lines = File.ReadAllLines(path).Select(Split).Where(words => words.Length > 0).ToList();
			// Elements first, so that any line may name any element.
			foreach (string[] words in lines.Where(w => char.IsDigit(w[0][0])))
				model.Document.Add(Create(words[1], int.Parse(words[0])));
			foreach (string[] words in lines)
				model.Apply(words);
			return model;
		}

		private void Apply(string[] words)
		{
			switch (words[0])
			{
				case "param":
					Definition definition = words.Contains("shared") ? (Definition)new ExternalDefinition() : new InternalDefinition
					{
						BuiltInParameter = Parse<BuiltInParameter>(words.Skip(5).Where(w => w.StartsWith("builtin=")).Select(w => w.Substring(8)).FirstOrDefault() ?? "INVALID")
					};
					definition.Name = words[2];
					StorageType storage = Parse<StorageType>(words[3]);
					Find(words[1]).AddParameter(new Parameter(definition, storage, Convert(storage == StorageType.String ? typeof(string) : storage == StorageType.Double ? typeof(double) : storage == StorageType.Integer ? typeof(int) : typeof(ElementId), words[4])));
					break;
				case "binding":
					CategorySet categories = new CategorySet();
					foreach (string category in words.Skip(5))
						categories.Insert(ToCategory(category));
					Binding binding = words[2] == "Type" ? (Binding)new TypeBinding(categories) : new InstanceBinding(categories);
					Document.ParameterBindings.Insert(new InternalDefinition { Name = words[1], ParameterGroup = Parse<BuiltInParameterGroup>(words[3]), ParameterType = Parse<ParameterType>(words[4]) }, binding);
					break;
				case "select":
					Selected.AddRange(words.Skip(1).Select(w => new ElementId(int.Parse(w))));
					break;
				case "rebar":
					Dictionary<string, string> v = words.Skip(1).Where(w => w.Contains("=")).ToDictionary(w => w.Substring(0, w.IndexOf('=')), w => w.Substring(w.IndexOf('=') + 1));
					string[] hooks = v.ContainsKey("hooks") ? v["hooks"].Split(',') : new[] { "-", "-" };
					Rebar rebar = Rebar.CreateFromCurves(Document, v.ContainsKey("style") ? Parse<RebarStyle>(v["style"]) : RebarStyle.Standard, (RebarBarType)Find(v["type"]),
						hooks[0] == "-" ? null : (RebarHookType)Find(hooks[0]), hooks[1] == "-" ? null : (RebarHookType)Find(hooks[1]), Find(v["host"]), ToPoint(v["normal"]),
						words.Skip(1).Where(w => w.StartsWith("line(")).Select(w => (Curve)Convert(typeof(Curve), w)).ToList(), RebarHookOrientation.Left, RebarHookOrientation.Left, true, false);
					if (v.ContainsKey("count"))
						rebar.SetLayoutAsNumberWithSpacing(int.Parse(v["count"]), double.Parse(v["spacing"], CultureInfo.InvariantCulture), true, true, true);
					if (v.ContainsKey("shape"))
						rebar.ShapeId = Find(v["shape"]).Id;
					break;
				default:
					Element element = Find(words[0]);
					foreach (string assignment in words.Skip(2))
					{
						int equals = assignment.IndexOf('=');
						var property = element.GetType().GetProperty(assignment.Substring(0, equals));
						if (property == null)
							throw new FormatException(element.GetType().Name + " has no property " + assignment.Substring(0, equals));
						property.SetValue(element, Convert(property.PropertyType, assignment.Substring(equals + 1)));
					}
					break;
			}
		}

		private static Element Create(string className, int id)
		{
			Type type = typeof(Element).Assembly.GetTypes().FirstOrDefault(t => typeof(Element).IsAssignableFrom(t) && (t.Name == className || t.FullName.EndsWith("." + className)));
			if (type == null)
				throw new FormatException("no element class " + className);
			Element element = (Element)Activator.CreateInstance(type);
			// Here the id is taken from the model file and set on the element, unlike Revit, where
			// an element's Id is read-only and the document assigns it.
			element.Id = new ElementId(id);
			return element;
		}

		private Element Find(string id)
		{
			Element element = Document.GetElement(new ElementId(int.Parse(id.TrimStart('@'))));
			if (element == null)
				throw new FormatException("no element " + id);
			return element;
		}

		private object Convert(Type type, string text)
		{
			if (text.StartsWith("@"))
				return type == typeof(ElementId) ? (object)Find(text).Id : Find(text);
			if (type == typeof(string))
				return text;
			if (type == typeof(ElementId))
				return new ElementId(int.Parse(text));
			if (type.IsEnum)
				return Enum.Parse(type, text);
			if (type == typeof(bool))
				return bool.Parse(text);
			if (type == typeof(Category))
				return ToCategory(text);
			if (type == typeof(Color))
			{
				byte[] rgb = text.Split(',').Select(byte.Parse).ToArray();
				return new Color(rgb[0], rgb[1], rgb[2]);
			}
			if (type == typeof(XYZ))
				return ToPoint(text);
			Match shape = Regex.Match(text, @"^(point|line)\((.*)\)$");
			if (shape.Success && shape.Groups[1].Value == "point")
				return new LocationPoint(ToPoint(shape.Groups[2].Value));
			if (shape.Success)
			{
				string[] ends = shape.Groups[2].Value.Split(';');
				Line line = Line.CreateBound(ToPoint(ends[0]), ToPoint(ends[1]));
				return typeof(Location).IsAssignableFrom(type) ? (object)new LocationCurve(line) : line;
			}
			return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		private static XYZ ToPoint(string text)
		{
			double[] xyz = text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
			return new XYZ(xyz[0], xyz[1], xyz[2]);
		}

		private static Category ToCategory(string text)
		{
			string[] parts = text.Split('|');
			BuiltInCategory builtIn = Parse<BuiltInCategory>(parts[0]);
			return new Category { Id = new ElementId((int)builtIn), Name = parts.Length > 1 ? parts[1] : parts[0].Substring(4) };
		}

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
