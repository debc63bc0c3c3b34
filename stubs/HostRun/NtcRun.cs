// Part of HostRun, the example that plays the host's part: the analysis-host starts of the NTC 2008
// modules (q calculator, secondary elements). The host starts a module's start object with itself in
// the run context (Product.Type = Robot, Objects["RobotApplication"]), shows its window and, when it
// closes, HostRun prints the result and what the module worked out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace HostRun
{
	public static class NtcRun
	{
		/// <summary>Creates the module in the analysis host's context and shows its window; the result.</summary>
		public static REXResultType Start(REXFoundationApplication start, RobotModel model, Action created = null)
		{
			REXContext context = new REXContext { Name = start.GetType().Namespace };
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			if (start.Create(ref context))
			{
				if (created != null)
					created();
				start.Show();
			}
			return context.Extension.Result;
		}

		/// <summary>The q calculator: prints the saved behaviour factors, and the project (OK keeps them
		/// there, schema "NTC2008QCalculator").</summary>
		public static int QCalculator(RobotModel model, string[] args)
		{
			REX.NTC2008QCalculator.Application start = new REX.NTC2008QCalculator.Application();
			REXResultType result = Start(start, model);
			REX.NTC2008QCalculator.Data data = ((REX.NTC2008QCalculator.Extension)start.ApplicationRef.GetExtension()).Data;
			TextWriter output = Console.Out;
			output.WriteLine("Result: " + result);
			output.WriteLine("Ductility class: " + data.ductilityClass);
			output.WriteLine("Qx = " + Text(data.Qx) + "   " + data.QxNotes);
			output.WriteLine("Qy = " + Text(data.Qy) + "   " + data.QyNotes);
			output.WriteLine("Qz = " + Text(data.Qz) + "   " + data.QzNotes);
			model.Print(output);
			return result == REXResultType.OK ? 0 : 1;
		}

		/// <summary>The secondary-element check: prints the seismic cases and storeys it read from the
		/// host, the secondary elements and the rows of the last check (* marks a red row, over its limit).</summary>
		public static int SecondaryElements(RobotModel model, string[] args)
		{
			REX.NTC2008SecondaryElements.Application start = new REX.NTC2008SecondaryElements.Application();
			// The grids are watched from when the window is built: closing it disposes the page shown.
			Func<List<string>>[] grids = null;
			REXResultType result = Start(start, model, () =>
			{
				REX.NTC2008SecondaryElements.Main.Extension created = (REX.NTC2008SecondaryElements.Main.Extension)start.ApplicationRef.GetExtension();
				grids = new[] { Watch("Secondary elements", created.CtrlSecondary, "dataGridViewSecElements"), Watch("Secondary columns", created.CtrlResults, "dataGridViewSecondaryColumns"), Watch("Storeys", created.CtrlResults, "dataGridViewStoreyResults") };
			});
			REX.NTC2008SecondaryElements.Main.Extension extension = (REX.NTC2008SecondaryElements.Main.Extension)start.ApplicationRef.GetExtension();
			TextWriter output = Console.Out;
			output.WriteLine("Result: " + result);
			output.WriteLine("Seismic cases: " + string.Join(", ", extension.Data.ExistingSeismicLoadCases.Select(c => c.Name + (c.Selected ? "" : " (not selected)"))));
			output.WriteLine("Limits: storey " + Text(extension.Data.MaxShearStorey) + " %, element " + Text(extension.Data.MaxShearForElement) + " %");
			if (grids != null)
			{
				foreach (string line in grids.SelectMany(g => g()))
					output.WriteLine(line);
			}
			model.Print(output, true);
			return result == REXResultType.OK ? 0 : 1;
		}

		/// <summary>The grid's lines as they were last: its headers, then a line a row.</summary>
		private static Func<List<string>> Watch(string title, Control page, string name)
		{
			DataGridView grid = (DataGridView)page.Controls.Find(name, true)[0];
			List<string> lines = new List<string>();
			Action take = () =>
			{
				if (grid.IsDisposed || grid.Disposing || grid.Columns.Count == 0)
					return;
				lines = new List<string> { title + ": " + string.Join(" | ", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)) };
				foreach (DataGridViewRow row in grid.Rows)
					lines.Add((row.DefaultCellStyle.BackColor == Color.Red ? "  * " : "    ") + string.Join(" | ", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value, CultureInfo.InvariantCulture))));
			};
			take();
			grid.RowsAdded += (s, e) => take();
			grid.RowsRemoved += (s, e) => take();
			grid.CellValueChanged += (s, e) => take();
			grid.RowDefaultCellStyleChanged += (s, e) => take();
			return () => lines;
		}

		private static string Text(double value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}
}
