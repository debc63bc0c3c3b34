/*
 * Tests that run the secondary-element check on a HostRun model. The constructor loads the model,
 * creates the extension, and places its three pages on one shown form. xUnit builds a new instance
 * for each test and calls Dispose afterwards, so each test gets fresh Data and controls. Add types
 * a bar number and presses Add on the definition page. Rows turns a grid into strings, prefixing
 * "red " where a row's background is red, so the limit checks can be read off the results grids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.REX.Framework;
using REX.NTC2008SecondaryElements.Main;
using Xunit;

namespace Modules.Tests.NTC2008SecondaryElements
{
	/// <summary>The secondary-element check as the analysis host starts it on the two-storey frame of
	/// models/secondary-elements.txt: secondary bars 9 (storey 1), 10 and 11 (storey 2, 11 drawn
	/// downwards), seismic cases Ex and Ey, limits 15 %.</summary>
	public class SecondaryElementsTests : IDisposable
	{
		/// <summary>
		/// One form holds all three pages, so controls on one page can affect the others within a
		/// test.
		/// </summary>
		private readonly Form form = new Form();
		private readonly Extension extension;

		public SecondaryElementsTests()
		{
			HostRun.RobotModel model = HostRun.RobotModel.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "secondary-elements.txt"));
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			REX.NTC2008SecondaryElements.Application start = new REX.NTC2008SecondaryElements.Application();
			Assert.True(start.Create(ref context));
			extension = (Extension)start.ApplicationRef.GetExtension();
			form.Controls.AddRange(new Control[] { extension.CtrlSecondary, extension.CtrlSelection, extension.CtrlResults });
			// Showing the form creates the controls' handles, which lets the tests act through
			// PerformClick, text changes and checked lists.
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		private T Find<T>(Control page, string name) where T : Control
		{
			return (T)page.Controls.Find(name, true)[0];
		}

		private void Add(string bar)
		{
			Find<TextBox>(extension.CtrlSecondary, "rexEditBox1").Text = bar;
			Find<Button>(extension.CtrlSecondary, "buttonAdd").PerformClick();
		}

		private static string[] Rows(DataGridView grid)
		{
			// "red " marks a row painted Color.Red, which is how a result past its limit shows in
			// the grids.
			return grid.Rows.Cast<DataGridViewRow>().Select(r => (r.DefaultCellStyle.BackColor == Color.Red ? "red " : "") +
				string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
		}

		[Fact]
		public void DefinesSecondaryElementsFromTheHostsBars()
		{
			// The second "9" and the unknown "99" add no rows, so only three bars are listed, in
			// the order they were added.
			Add("9");
			Add("11");
			Add("9");
			Add("99");
			Add("10");
			DataGridView grid = Find<DataGridView>(extension.CtrlSecondary, "dataGridViewSecElements");
			Assert.Equal(new[] { "9 | Column | HEA 140 | 0 | S275", "11 | Column | HEA 140 | 0 | S275", "10 | Column | HEA 140 | 90 | S275" }, Rows(grid));

			// Row 1 is bar 11. Removing it leaves 9 and 10 and sets listModified.
			grid.Rows[1].Selected = true;
			Find<Button>(extension.CtrlSecondary, "buttonRemoveSelected").PerformClick();
			Assert.Equal(new[] { 9, 10 }, extension.Data.secElementsList.Select(e => e.elementNumber));
			Assert.True(extension.Data.listModified);

			Find<Button>(extension.CtrlSecondary, "buttonClear").PerformClick();
			Assert.Empty(extension.Data.secElementsList);
			Assert.Equal(0, grid.Rows.Count);
		}

		[Fact]
		public void PicksStoreysAndSeismicCasesByName()
		{
			Assert.Equal(new[] { "Ex", "Ey" }, extension.Data.ExistingSeismicLoadCases.Select(c => c.Name));
			// "None" clears every case first, so Add with the filter "y" selects Ey alone.
			Find<Button>(extension.CtrlSelection, "buttonSeismicNone").PerformClick();
			Find<TextBox>(extension.CtrlSelection, "rexEditBoxSeismicFilter").Text = "y";
			Find<Button>(extension.CtrlSelection, "buttonSeismicAdd").PerformClick();
			Assert.Equal(new[] { false, true }, extension.Data.ExistingSeismicLoadCases.Select(c => c.Selected));

			// Inversion runs before the filter, but only "Level 2", which matches "2", ends up
			// checked.
			Find<Button>(extension.CtrlSelection, "buttonStoriesInversion").PerformClick();
			Find<TextBox>(extension.CtrlSelection, "rexEditBoxStoriesFilter").Text = "2";
			Find<Button>(extension.CtrlSelection, "buttonAddStories").PerformClick();
			Assert.Equal(new[] { "Level 2" }, Find<CheckedListBox>(extension.CtrlSelection, "checkedListBoxStories").CheckedItems.Cast<string>());

			// Ticking one storey by hand also makes the results shown out of date.
			extension.Data.ResultsUpdated = true;
			Find<CheckedListBox>(extension.CtrlSelection, "checkedListBoxStories").SetItemChecked(0, true);
			Assert.False(extension.Data.ResultsUpdated);
		}

		[Fact]
		public void ChecksEachColumnAndStoreyAgainstTheLimits()
		{
			Add("9");
			Add("10");
			Add("11");
			Find<Button>(extension.CtrlSelection, "buttonSeismicNone").PerformClick();
			Find<TextBox>(extension.CtrlSelection, "rexEditBoxSeismicFilter").Text = "Ex";
			Find<Button>(extension.CtrlSelection, "buttonSeismicAdd").PerformClick();
			// Each column's figure is its shear as a percentage of its storey's shear: 30 / 400 =
			// 7.50 and 10 / 250 = 4.00. Bar 10 gives 45 / 250 = 18.00, which is over 15 and is
			// shown red.
			Find<Button>(extension.CtrlResults, "buttonCheck").PerformClick();

			// Storey shears 400 and 250 kN in Ex; bar 11 runs from the top down, so at the top level it
			// carries its start's 10 kN, not its end's 30 kN.
			Assert.Equal(new[] {
				"9 | Level 1 | Ex | 30.00 kN | 7.50",
				"red 10 | Level 2 | Ex | 45.00 kN | 18.00",
				"11 | Level 2 | Ex | 10.00 kN | 4.00" }, Rows(Find<DataGridView>(extension.CtrlResults, "dataGridViewSecondaryColumns")));
			// A storey's figure adds up its columns' percentages. Level 2 gives 18 + 4 = 22, which
			// is over 15 and is shown red, while Level 1 stays at 7.50.
			Assert.Equal(new[] {
				"Level 1 | Ex | 7.50",
				"red Level 2 | Ex | 22.00" }, Rows(Find<DataGridView>(extension.CtrlResults, "dataGridViewStoreyResults")));
		}

		[Fact]
		public void ALimitTypedOnTheCheckPageIsTheOneUsedAndKept()
		{
			Add("10");
			// With the element limit raised to 20, bar 10's 18 % no longer marks its row red.
			Find<TextBox>(extension.CtrlResults, "rexEditBoxMaxShearForElement").Text = "20";
			Find<Button>(extension.CtrlResults, "buttonCheck").PerformClick();
			Assert.Equal(20, extension.Data.MaxShearForElement, 6);
			Assert.DoesNotContain(Rows(Find<DataGridView>(extension.CtrlResults, "dataGridViewSecondaryColumns")), r => r.StartsWith("red 10"));
		}

		[Fact]
		public void ExportsTheGridToASpreadsheetFile()
		{
			Add("9");
			Add("10");
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
			List<string> messages = new List<string>();
			// The export opens modal dialogs that block PerformClick. The timer ticks inside their
			// message loop and answers them from the test.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// Every modal form other than the test's own is handled on each tick.
				foreach (Form open in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
				{
					// Controls are gathered only two levels deep, which is enough to find the
					// dialog's Save button and file name combo.
					Control[] all = open.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).ToArray();
					Button save = all.OfType<Button>().FirstOrDefault(b => b.Text.Contains("Save"));
					// A modal form without a Save button is taken for a message box: its title is
					// recorded and the form is closed, so the assertion below fails.
					if (save == null)
					{
						messages.Add(open.Text);
						open.Close();
						continue;
					}
					// The editable combo is the one with DropDown style. It takes the target path
					// before Save is clicked.
					all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
					save.PerformClick();
				}
			};
			timer.Start();
			// The first item of the grid's context menu starts the export. This call returns once
			// the dialogs are closed.
			Find<DataGridView>(extension.CtrlSecondary, "dataGridViewSecElements").ContextMenuStrip.Items[0].PerformClick();
			timer.Dispose();

			// The written file is read as SpreadsheetML rows. Each cell's Data text is joined the
			// same way Rows joins the grid.
			XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
			Assert.Empty(messages);
			Assert.Equal(new[] { "Bar | Type | Section | Gamma (deg) | Material", "9 | Column | HEA 140 | 0 | S275", "10 | Column | HEA 140 | 90 | S275" },
				XDocument.Load(file).Descendants(ss + "Row").Select(r => string.Join(" | ", r.Elements(ss + "Cell").Select(c => (string)c.Element(ss + "Data")))));
			File.Delete(file);
		}
	}
}
