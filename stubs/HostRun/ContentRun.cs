// Part of HostRun, the example that plays the host's part: the CAD-host start of the content generator
// (DRevitContentGenerator). The host starts the module's start object in its context (product Revit, the
// command data on the model's document), shows its window and, when OK closes it, HostRun prints the
// families the module selected (Manager.SelectedFamilies) with their parameters. Each argument
// "<family>/<type>" (or "<family>") is checked in the trees before the window shows, as the user would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.Revit.UI;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;

namespace HostRun
{
	public static class ContentRun
	{
		public static int Run(CadModel model, string[] args)
		{
			REX.DRevitContentGenerator.Application start = new REX.DRevitContentGenerator.Application();
			REXContext context = new REXContext();
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Type = REXInterfaceType.Revit;
			UIDocument document = new UIDocument(model.Document);
			context.Product.Objects["ExternalCommandData"] = new ExternalCommandData(new UIApplication(new Autodesk.Revit.ApplicationServices.Application(), document));
			if (!start.Create(ref context))
				return 1;
			Extension extension = (Extension)start.ApplicationRef.GetExtension();
			foreach (string path in args)
				Check(extension, path.Split(new[] { '/' }, 2));
			start.Show();
			Console.WriteLine("Result: " + context.Extension.Result);
			foreach (ContentCompositeLevel level in extension.Manager.SelectedFamilies)
				Console.WriteLine("Family: " + level.name + " (" + level.family.GetType().Name + ")" + Parameters(level.family));
			return context.Extension.Result == REXResultType.OK ? 0 : 1;
		}

		/// <summary>Checks the node of the family (and type) in each page's tree that holds it.</summary>
		public static void Check(Extension extension, string[] path)
		{
			foreach (Control page in extension.Pages.OfType<Control>())
				foreach (TreeView tree in Trees(page))
				{
					TreeNode node = tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == path[0]);
					if (node != null && path.Length > 1)
						node = node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == path[1]);
					if (node != null)
						node.Checked = true;
				}
		}

		private static IEnumerable<TreeView> Trees(Control control)
		{
			foreach (Control child in control.Controls)
			{
				if (child is TreeView)
					yield return (TreeView)child;
				foreach (TreeView tree in Trees(child))
					yield return tree;
			}
		}

		/// <summary>The family's plain values and those of its Parameters (their Description and its
		/// Dimensions, for a catalogue section).</summary>
		private static string Parameters(object family)
		{
			List<string> values = new List<string>();
			List<object> targets = new List<object> { family };
			foreach (string name in new[] { "Parameters", "Description", "Dimensions" })
			{
				object next = Value(targets.Last(), name);
				if (next == null)
					break;
				targets.Add(next);
			}
			foreach (object target in targets)
				foreach (MemberInfo member in target.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance).Where(m => m is FieldInfo || (m is PropertyInfo && ((PropertyInfo)m).GetIndexParameters().Length == 0)))
				{
					object value = Value(target, member.Name);
					if (value is string || value is Enum || (value != null && value.GetType().IsPrimitive))
						values.Add(member.Name + "=" + Convert.ToString(value, CultureInfo.InvariantCulture));
				}
			return values.Count > 0 ? ": " + string.Join(" ", values) : "";
		}

		private static object Value(object target, string name)
		{
			FieldInfo field = target.GetType().GetField(name);
			if (field != null)
				return field.GetValue(target);
			PropertyInfo property = target.GetType().GetProperty(name);
			return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(target) : null;
		}
	}
}
