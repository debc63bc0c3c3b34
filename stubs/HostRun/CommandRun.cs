// Part of HostRun, the example that plays the host's part: the generic CAD-host start. It hands a
// module's IExternalCommand the model as the host would (command data on the document, with the
// model's selection), runs it, and prints the result and what the command changed in the document:
// elements made and deleted, parameter values, and the data the framework stored.
// HOSTRUN_PRESS=ok|cancel (see the framework window) lets runs without a user close the window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace HostRun
{
	public static class CommandRun
	{
		/// <summary>Runs the command on the model and writes what came of it.</summary>
		public static Result Run(CadModel model, IExternalCommand command, TextWriter output)
		{
			UIDocument uiDocument = new UIDocument(model.Document);
			uiDocument.Selection.SetElementIds(model.Selected);
			ExternalCommandData data = new ExternalCommandData(new UIApplication(new Autodesk.Revit.ApplicationServices.Application(), uiDocument));
			ElementSet elements = new ElementSet();

			// Snapshots are taken over Document.Elements, which Revit's Document does not have: a
			// Revit add-in reads elements through a FilteredElementCollector. A model built on
			// this Document can be compared before and after the command without a collector.
			Dictionary<int, Element> before = model.Document.Elements.ToDictionary(e => e.Id.IntegerValue);
			Dictionary<string, string> valuesBefore = Values(model.Document);
			Dictionary<string, string> entitiesBefore = Entities(model.Document);
			int storedBefore = REXDataStore.Written.Count;

			string message = "";
			Result result = command.Execute(data, ref message, elements);

			output.WriteLine("Result: " + result + (string.IsNullOrEmpty(message) ? "" : " (" + message + ")"));
			foreach (Element made in model.Document.Elements.Where(e => !before.ContainsKey(e.Id.IntegerValue)).OrderBy(e => e.Id.IntegerValue))
				output.WriteLine("Made: " + Describe(made));
			foreach (Element deleted in before.Values.Where(e => model.Document.GetElement(e.Id) == null))
				output.WriteLine("Deleted: " + Describe(deleted));
			Dictionary<string, string> valuesAfter = Values(model.Document);
			foreach (KeyValuePair<string, string> value in valuesAfter)
			{
				string old;
				if (!valuesBefore.TryGetValue(value.Key, out old))
					output.WriteLine("Parameter: " + value.Key + " = " + value.Value);
				else if (old != value.Value)
					output.WriteLine("Parameter: " + value.Key + " = " + value.Value + " (was " + old + ")");
			}
			Dictionary<string, string> entitiesAfter = Entities(model.Document);
			foreach (KeyValuePair<string, string> entity in entitiesAfter.Where(e => !entitiesBefore.ContainsKey(e.Key) || entitiesBefore[e.Key] != e.Value))
				output.WriteLine("Element data: " + entity.Key + " " + entity.Value);
			foreach (string key in entitiesBefore.Keys.Where(k => !entitiesAfter.ContainsKey(k)))
				output.WriteLine("Element data removed: " + key);
			foreach (string key in REXDataStore.Written.Skip(storedBefore))
				output.WriteLine("Stored data: " + key + " (" + (REXDataStore.Load(key) ?? new byte[0]).Length + " bytes)");
			return result;
		}

		private static string Describe(Element element)
		{
			string text = element.Id + " " + element.GetType().Name + (string.IsNullOrEmpty(element.Name) ? "" : " \"" + element.Name + "\"");
			if (element.Category != null)
				text += " [" + element.Category.Name + "]";
			FamilyInstance instance = element as FamilyInstance;
			if (instance != null && instance.Transform != null)
				text += " at " + Point(instance.Transform.Origin);
			Family family = element as Family;
			if (family != null)
				foreach (IGrouping<string, FamilyForm> forms in family.Geometry.OfType<FamilyForm>().GroupBy(f => (f.IsVoid ? "void " : "") + (string.IsNullOrEmpty(f.MaterialParameter) ? "no material" : f.MaterialParameter)))
					text += Environment.NewLine + "  forms: " + forms.Count() + " x " + forms.Key + ", volume " + forms.Sum(f => f.Solid.Volume).ToString("G4", System.Globalization.CultureInfo.InvariantCulture);
			Autodesk.Revit.DB.Structure.Rebar rebar = element as Autodesk.Revit.DB.Structure.Rebar;
			if (rebar != null)
			{
				Element hookStart = rebar.HookStartTypeId != null ? element.Document.GetElement(rebar.HookStartTypeId) : null;
				Element hookEnd = rebar.HookEndTypeId != null ? element.Document.GetElement(rebar.HookEndTypeId) : null;
				text += Environment.NewLine + "  " + rebar.Style + " x " + rebar.Quantity + " at " + rebar.Spacing.ToString("G4", System.Globalization.CultureInfo.InvariantCulture)
					+ " along " + Point(rebar.Normal) + ", hooks " + (hookStart != null ? hookStart.Name : "none") + " / " + (hookEnd != null ? hookEnd.Name : "none")
					+ ", shape " + string.Join(" ", rebar.Curves.Select(c => Point(c.GetEndPoint(0))).Concat(rebar.Curves.Skip(rebar.Curves.Count - 1).Select(c => Point(c.GetEndPoint(1)))));
			}
			return text;
		}

		private static string Point(XYZ p)
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:G4}, {1:G4}, {2:G4})", p.X, p.Y, p.Z);
		}

		/// <summary>The data attached to each element, by "element id: name": its fields, a block of
		/// bytes by its size and digest.</summary>
		private static Dictionary<string, string> Entities(Document document)
		{
			Dictionary<string, string> entities = new Dictionary<string, string>();
			// Attached data is read here by entity name, through EntityNames and GetEntity(name).
			// Revit's extensible storage differs: Element.GetEntity takes a Schema and returns one
			// Entity, whose fields are read through that schema.
			foreach (Element element in document.Elements)
				foreach (string name in element.EntityNames)
					entities[element.Id + ": " + name] = "{" + string.Join(", ", element.GetEntity(name).Select(f => f.Key + "=" + Field(f.Value))) + "}";
			return entities;
		}

		private static string Field(object value)
		{
			byte[] bytes = value as byte[];
			if (bytes != null)
				return bytes.Length + " bytes #" + BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(bytes), 0, 4).Replace("-", "").ToLowerInvariant();
			return value is ElementId ? "@" + value : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>Each parameter's value by "element id: parameter name".</summary>
		private static Dictionary<string, string> Values(Document document)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (Element element in document.Elements)
				foreach (Parameter parameter in element.Parameters)
					values[element.Id + ": " + parameter.Definition.Name] = Text(parameter);
			return values;
		}

		private static string Text(Parameter parameter)
		{
			switch (parameter.StorageType)
			{
				case StorageType.Double: return parameter.AsDouble().ToString("G6", System.Globalization.CultureInfo.InvariantCulture);
				case StorageType.Integer: return parameter.AsInteger().ToString();
				case StorageType.ElementId: return "@" + parameter.AsElementId();
				default: return "\"" + parameter.AsString() + "\"";
			}
		}
	}
}
