/*
 * Tests that exercise ElementsPage as a dialog uses it: a NamingPage is attached, elements are
 * added to ElementsCollection, and the grid is read back row by row. Rows joins grid columns 1 to
 * 4 (type, name, count, ids) and skips column 0, the icon column that a click on a type row acts
 * on. Type rows carry only the type, and group rows below them carry the name, count and ids.
 * Elements with an empty mark are named from the naming page's value for their type followed by
 * their id. The last two grid tests go through HostRun.ElementsRun, which joins the page the way a
 * caller does.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using REX.API;
using REX.Elements.Resources.Dialogs;
using Xunit;

namespace Modules.Tests.Elements
{
	/// <summary>The element list and its naming as a module's dialog joins them: it sets a NamingPage on
	/// the ElementsPage and hands its elements to the page's collection.</summary>
	public class ElementsPageTests
	{
		/// <summary>
		/// A minimal IElement: the given ids become ElementID, and Elements stays empty.
		/// </summary>
		private class Element : IElement
		{
			public Element(ElementType type, string mark, params int[] ids)
			{
				Type = type;
				Mark = mark;
				ElementID = ids.ToList();
			}
			public ElementType Type { get; private set; }
			public string Mark { get; private set; }
			public List<int> ElementID { get; private set; }
			public List<object> Elements { get; } = new List<object>();
		}

		private static T Find<T>(Control root, string name) where T : Control
		{
			// Single throws if the name matches no control or more than one, so every looked-up
			// name must be unique on the page.
			return (T)root.Controls.Find(name, true).Single();
		}

		private static ElementsPage Page()
		{
			ElementsPage page = new ElementsPage();
			// The naming page is attached before CreateControl, and elements are added afterwards.
			// The grid shows them without any further call.
			page.NamingPage = new NamingPage();
			page.CreateControl();
			// The two "B-7" beams merge into one group of three ids. The column with an empty mark
			// becomes "C20", from the default value "C" and its id 20.
			page.ElementsCollection.Add(new Element(ElementType.Beam, "B-7", 10));
			page.ElementsCollection.Add(new Element(ElementType.Column, "", 20));
			page.ElementsCollection.Add(new Element(ElementType.Beam, "B-7", 11, 12));
			return page;
		}

		private static string[] Rows(ElementsPage page)
		{
			DataGridView grid = Find<DataGridView>(page, "dataGridView");
			// Convert.ToString turns an empty cell's null into "", which is why type rows read
			// "Beam|||".
			return grid.Rows.Cast<DataGridViewRow>()
				.Select(r => string.Join("|", Enumerable.Range(1, 4).Select(i => System.Convert.ToString(r.Cells[i].Value))))
				.ToArray();
		}

		[Fact]
		public void ListsElementsByTypeWithNameCountAndIds()
		{
			ElementsPage page = Page();
			Assert.Equal(new[] { "Beam|||", "|B-7|3|10, 11, 12", "Column|||", "|C20|1|20" }, Rows(page));
			Assert.True(page.ShouldDisplayNamingPage);
		}

		[Fact]
		public void ClickOnATypeRowsIconHidesAndShowsItsGroups()
		{
			ElementsPage page = Page();
			DataGridView grid = Find<DataGridView>(page, "dataGridView");
			// OnCellClick is protected on DataGridView, so the test invokes it by reflection. Cell
			// (0, 0) is the icon of the "Beam" type row.
			System.Reflection.MethodInfo click = typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
			// Only row 1, the B-7 group under Beam, is hidden. The Column rows stay visible.
			Assert.Equal(new[] { true, false, true, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Visible));
			click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
			Assert.True(grid.Rows[1].Visible);
		}

		[Fact]
		public void ReportListsEachGroupWithItsCountAndIds()
		{
			// GetTempFileName creates an empty file, which SaveToTxt then writes as tab-separated
			// lines under a header.
			string path = Path.GetTempFileName();
			((REX.Elements.Main.ElementsCollection)Page().ElementsCollection).SaveToTxt(path);
			Assert.Equal(new[] { "Type\tName\tCount\tIDs", "Beam\tB-7\t3\t10, 11, 12", "Column\tC20\t1\t20" }, File.ReadAllLines(path));
			File.Delete(path);
		}

		[Fact]
		public void GroupingCheckBoxSwitchesToOneRowAnElement()
		{
			ElementsPage page = Page();
			CheckBox grouping = Find<CheckBox>(page, "checkBoxGrouping");
			Assert.True(grouping.Checked);
			grouping.Checked = false;
			// Without grouping, each element has its own row: "B-7" appears twice, with counts 1
			// and 2 that match their ids.
			Assert.Equal(new[] { "Beam|||", "|B-7|1|10", "|B-7|2|11, 12", "Column|||", "|C20|1|20" }, Rows(page));
			grouping.Checked = true;
			Assert.Equal(4, Rows(page).Length);
		}

		[Fact]
		public void EditedNamingValueRenamesGroupsWithoutMark()
		{
			ElementsPage page = Page();
			// Combos are ordered by their vertical position, so ElementAt(1) is the second
			// setting, the columns.
			ComboBox columns = Find<GroupBox>(page.NamingPage, "groupBox").Controls.OfType<ComboBox>().OrderBy(c => c.Top).ElementAt(1);
			columns.Text = "Col-";
			// OnLostFocus is invoked directly because the typed value is taken on focus loss. Only
			// the unmarked column becomes "Col-20".
			typeof(Control).GetMethod("OnLostFocus", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(columns, new object[] { System.EventArgs.Empty });
			Assert.Equal(new[] { "Beam|||", "|B-7|3|10, 11, 12", "Column|||", "|Col-20|1|20" }, Rows(page));
			Assert.Contains("Col-", columns.Items.Cast<string>());
		}

		/// <summary>HostRun's example joins the page as a caller does: an element of two possible types gets a
		/// type choice; picking one retypes the caller's element through ElementTypeChanged and renames its
		/// group, and the next page preselects the type ElementTypeGetCurrent reports.</summary>
		[Fact]
		public void TypeChoiceRetypesTheCallersElementAndIsPreselectedNextTime()
		{
			List<HostRun.ElementsRun.Element> elements = HostRun.ElementsRun.Read("models/elements.txt");
			ElementsPage page = HostRun.ElementsRun.Page(elements);
			page.CreateControl();
			DataGridView grid = Find<DataGridView>(page, "dataGridView");
			// Row 6 is the type row of an element allowed as either a beam or a column. Until a
			// type is chosen, its group is named with the beam prefix.
			Assert.Equal("Beam, Column|||", Rows(page)[6]);
			Assert.Equal("|B30|1|30", Rows(page)[7]);
			// Writing the cell triggers ElementTypeChanged. The last element of the caller's list
			// becomes a Column and is renamed "C30".
			grid.Rows[6].Cells[1].Value = "Column";
			Assert.Equal(ElementType.Column, elements.Last().Current);
			Assert.Equal("|C30|1|30", Rows(page)[7]);

			// A second page built from the same list preselects Column, the type that
			// ElementTypeGetCurrent now reports.
			ElementsPage next = HostRun.ElementsRun.Page(elements);
			next.CreateControl();
			Assert.Equal(new[] { "Column|||", "|C30|1|30" }, Rows(next).Skip(6).ToArray());
		}

		/// <summary>A caller that answers only the current-type call (it keeps no retyping) still gets its
		/// list: the row of an element of two possible types shows the type it reports.</summary>
		[Fact]
		public void ACallerWithOnlyTheCurrentTypeCallGetsItsTypeShown()
		{
			ElementsPage page = new ElementsPage();
			page.NamingPage = new NamingPage();
			// Only ElementTypeGetCurrent is set, before the control exists, and no
			// ElementTypeChanged is given.
			page.ElementTypeGetCurrent = element => ElementType.Column;
			page.CreateControl();
			page.ElementsCollection.Add(new Element(ElementType.Beam | ElementType.Column, "", 30));
			Assert.Equal(new[] { "Column|||", "|C30|1|30" }, Rows(page));
		}

		[Fact]
		public void NamingPageShowsALabelAndComboPerSettingFromXml()
		{
			NamingPage naming = new NamingPage(ElementType.Beam | ElementType.Column);
			GroupBox box = Find<GroupBox>(naming, "groupBox");
			// The labels are sorted before comparing because their order in Controls is not what
			// is under test.
			Assert.Equal(new[] { "Beams", "Columns" }, box.Controls.OfType<Label>().Select(l => l.Text).OrderBy(t => t).ToArray());
			ComboBox[] combos = box.Controls.OfType<ComboBox>().OrderBy(c => c.Top).ToArray();
			Assert.Equal(2, combos.Length);
			Assert.Equal(new object[] { "B", "Beam " }, combos[0].Items.Cast<object>().ToArray());
			// The columns combo opens on "C", the same value that names unmarked columns "C20"
			// above.
			Assert.Equal("C", combos[1].Text);

			string path = Path.Combine(Path.GetTempPath(), "naming-" + System.Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(path, "<ElementsNaming><Naming Type=\"Beam\" Title=\"Girders\"><Value>G</Value></Naming></ElementsNaming>");
			try
			{
				Assert.True(naming.LoadNamingFromXml(path));
			}
			finally
			{
				File.Delete(path);
			}
			// The same path after deletion returns false instead of throwing.
			Assert.False(naming.LoadNamingFromXml(path));
		}
	}
}
