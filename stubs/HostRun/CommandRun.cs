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

			Dictionary<int, Element> before = model.Document.Elements.ToDictionary(e => e.Id.IntegerValue);
			Dictionary<string, string> valuesBefore = Values(model.Document);
			int storedBefore = REXDataStore.Written.Count;

			string message = "";
			Result result = command.Execute(data, ref message, elements);

			output.WriteLine("Result: " + result + (string.IsNullOrEmpty(message) ? "" : " (" + message + ")"));
			foreach (Element made in model.Document.Elements.Where(e => !before.ContainsKey(e.Id.IntegerValue)))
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
			foreach (string key in REXDataStore.Written.Skip(storedBefore))
				output.WriteLine("Stored data: " + key + " (" + (REXDataStore.Load(key) ?? new byte[0]).Length + " bytes)");
			return result;
		}

		private static string Describe(Element element)
		{
			return element.Id + " " + element.GetType().Name + (string.IsNullOrEmpty(element.Name) ? "" : " \"" + element.Name + "\"");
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
