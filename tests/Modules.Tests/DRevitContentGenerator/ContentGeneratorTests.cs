/*
 * Drives the content generator as the framework creates it in a CAD-host context and checks which
 * families Run collects from each page's checkable tree. The helpers are used in a chain. Start
 * creates the extension and sends it the test database beside the binaries. Page picks a
 * category's page, Tree finds that page's tree control by name, and Node finds a family node, or a
 * type under it, by text. Tests check nodes or set page controls, call OnRun, and read
 * Manager.SelectedFamilies. The Add-dialog tests use a timer that waits for the dialog and presses
 * its buttons while the Add handler is being invoked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;
using Xunit;

namespace Modules.Tests.DRevitContentGenerator
{
	/// <summary>The content generator as the framework creates it: each page shows its category of
	/// the content database as a checkable tree, and Run collects the families of the checked entries.</summary>
	public class ContentGeneratorTests
	{
		/// <summary>
		/// Resolved against the AppDomain base directory, so the file is found in the output folder
		/// whatever the working directory is.
		/// </summary>
		private static readonly string Database = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRevitContentGenerator", "content.xml");

		/// <summary>
		/// Differs from the start in the first test only by the SendDatabase call, which replaces
		/// the module's own database with this test file.
		/// </summary>
		private static Extension Start()
		{
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.RevitNative;
			REX.DRevitContentGenerator.Application start = new REX.DRevitContentGenerator.Application();
			// Asserting here makes a failed Create fail the test at once, rather than later as a
			// null or cast error.
			Assert.True(start.Create(ref context));
			Extension extension = (Extension)start.ApplicationRef.GetExtension();
			extension.Manager.DBManager.SendDatabase(Database);
			return extension;
		}

		private static IElementControl Page(Extension extension, ECategoryType category)
		{
			// LINQ's First throws if no page has that category, which fails the test with that
			// error.
			return extension.Pages.First(p => p.Category == category);
		}

		private static TreeView Tree(IElementControl page)
		{
			// Both control names are searched recursively and the results concatenated, so the
			// helper works whichever name a page uses. OfType drops matches that are not trees,
			// and First prefers contentTreeView1 when both names exist.
			return ((Control)page).Controls.Find("contentTreeView1", true).Concat(((Control)page).Controls.Find("treeView1", true)).OfType<TreeView>().First();
		}

		private static TreeNode Node(TreeView tree, string family, string type)
		{
			TreeNode f = tree.Nodes.Cast<TreeNode>().First(n => n.Text == family);
			// A null type returns the family node itself. Otherwise the type is looked up among
			// that family's children by exact text, and First throws when there is no match.
			return type == null ? f : f.Nodes.Cast<TreeNode>().First(n => n.Text == type);
		}

		/// <summary>Started as HostRun's CAD-host start does: the module's own database fills every
		/// database-fed page; choosing another database in the region/database selection refills those
		/// trees, and the parametric sections stay.</summary>
		[Fact]
		public void ShippedDatabaseFillsThePagesAndTheDatabaseChoiceRefillsThem()
		{
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.RevitNative;
			REX.DRevitContentGenerator.Application start = new REX.DRevitContentGenerator.Application();
			Assert.True(start.Create(ref context));
			Extension extension = (Extension)start.ApplicationRef.GetExtension();
			// The lambda reads the tree again on every call, so the assertions made after the
			// database change see the refilled nodes.
			Func<ECategoryType, string[]> families = c => Tree(Page(extension, c)).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
			Assert.Equal(new[] { "HEA", "HEB", "IPE" }, families(ECategoryType.DatabaseSection));
			Assert.NotEmpty(families(ECategoryType.RebarShape));
			Assert.Equal(new[] { "CSA", "ASTM" }, families(ECategoryType.Rebar));
			Assert.Equal(new[] { "Steel", "Concrete" }, families(ECategoryType.Material));
			// The parametric section is added before the database switch, so the assertion after
			// the switch can show that it survived the refill.
			extension.Manager.DBManager.GetParamSectionManager().AddSection(false, EMaterial.etConcrete, ESectionType.stCircle);

			// CtrlDataBase is a non-public instance field, so reflection is the only way to reach
			// the database selection control.
			Control selection = (Control)typeof(Extension).GetField("CtrlDataBase", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(extension);
			ComboBox databases = (ComboBox)selection.Controls.Find("comboBox_db", true).Single();
			Assert.Equal(new object[] { "Content", "SteelProfiles" }, databases.Items.Cast<object>().ToArray());
			// Setting SelectedItem raises the combo's selection change. That refill is what the
			// assertions below observe.
			databases.SelectedItem = "SteelProfiles";
			Assert.Contains("CAE", families(ECategoryType.DatabaseSection));
			// The alternative database has no rebar families, so that tree is left empty rather
			// than keeping the earlier entries.
			Assert.Empty(families(ECategoryType.Rebar));
			Assert.Contains("Circle 1", Node(Tree(Page(extension, ECategoryType.ParametricSection)), "Concrete", null).Nodes.Cast<TreeNode>().Select(n => n.Text));
			HostRun.ContentRun.Check(extension, new[] { "CAE", "CAE 80x8" });
			extension.OnRun();
			// Confirms that the collected family comes from the newly chosen database and not from
			// the one it started with.
			Assert.Equal("CAE 80x8", ((REXFamilyType_DBSection)extension.Manager.SelectedFamilies.First().family).Parameters.Description.Name);
		}

		[Fact]
		public void CatalogueSectionsGiveBeamAndColumnCopiesNamedAsChosen()
		{
			Extension extension = Start();
			IElementControl page = Page(extension, ECategoryType.DatabaseSection);
			TreeView tree = Tree(page);
			// OrderBy makes the check independent of the tree's order. The test database has only
			// these two families, unlike the three in the module's own database.
			Assert.Equal(new[] { "HEA", "IPE" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
			Node(tree, "HEA", "HEA 200").Checked = true;
			extension.OnRun();
			var families = extension.Manager.SelectedFamilies.Select(l => (REXFamilyType_DBSection)l.family).ToList();
			// Checking a single type gives two families, a beam copy first and then a column copy.
			Assert.Equal(new[] { EElementType.Beam, EElementType.Column }, families.Select(f => f.ElementType).ToArray());
			Assert.All(families, f => Assert.Equal("HEA 200", f.GetTypeName()));

			((ComboBox)((Control)page).Controls.Find("comboNamingType", true)[0]).SelectedIndex = 1;
			CheckBox beam = (CheckBox)((Control)page).Controls.Find("check_beam", true)[0];
			CheckBox column = (CheckBox)((Control)page).Controls.Find("check_column", true)[0];
			beam.Checked = false;
			column.Checked = false; // the last box stays checked
			Assert.True(column.Checked);
			extension.OnRun();
			// Single fails unless exactly one family remains, the column copy.
			REXFamilyType_DBSection only = (REXFamilyType_DBSection)extension.Manager.SelectedFamilies.Single().family;
			Assert.Equal(EElementType.Column, only.ElementType);
			Assert.Equal("HE200A", only.GetTypeName());
		}

		[Fact]
		public void CheckingAFamilyChecksItsTypes()
		{
			Extension extension = Start();
			TreeView tree = Tree(Page(extension, ECategoryType.Rebar));
			// Only the family node is checked. The next assertion shows that the check cascades to
			// every type under it.
			Node(tree, "CSA", null).Checked = true;
			Assert.All(Node(tree, "CSA", null).Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
			extension.OnRun();
			Assert.Equal(new[] { "CSA 12M", "CSA 16M" }, extension.Manager.SelectedFamilies.Select(l => l.name));
			// Index 1 is the second type in tree order, CSA 16M, and it carries a diameter of
			// 0.016.
			Assert.Equal(0.016, ((REXFamilyType_Rebar)extension.Manager.SelectedFamilies[1].family).Diameter);
		}

		[Fact]
		public void MaterialsAreTakenAsChecked()
		{
			Extension extension = Start();
			// Checking one type node yields exactly one family, which Single enforces.
			Node(Tree(Page(extension, ECategoryType.Material)), "Concrete", "C30/37").Checked = true;
			extension.OnRun();
			Assert.Equal(EMaterial.etConcrete, ((REXFamilyType_Material)extension.Manager.SelectedFamilies.Single().family).Material);
		}

		[Fact]
		public void ParametricSectionsAreAddedRemovedAndCopiedPerElementType()
		{
			Extension extension = Start();
			ParamSectionManager manager = extension.Manager.DBManager.GetParamSectionManager();
			ContentCompositeLevel first = manager.AddSection(true, EMaterial.etConcrete, ESectionType.stCircle);
			manager.AddSection(false, EMaterial.etConcrete, ESectionType.stCircle);
			TreeView tree = Tree(Page(extension, ECategoryType.ParametricSection));
			// Tapered and plain sections are numbered separately, so both are number 1. They
			// appear in the order they were added.
			Assert.Equal(new[] { "Circle tapered 1", "Circle 1" }, Node(tree, "Concrete", null).Nodes.Cast<TreeNode>().Select(n => n.Text));
			manager.RemoveSection(first);
			// No tree node is checked, yet OnRun still collects the one remaining parametric
			// section as a beam copy and a column copy.
			extension.OnRun();
			var families = extension.Manager.SelectedFamilies.Select(l => (REXFamilyType_ParamSection)l.family).ToList();
			Assert.Equal(new[] { EElementType.Beam, EElementType.Column }, families.Select(f => f.ElementType).ToArray());
			Assert.All(families, f => { Assert.Equal("Circle 1", f.TypeName); Assert.False(f.Parameters.Tapered); });
		}

		/// <summary>The parametric page's Add: the new-section dialog's choices make the section.</summary>
		[Fact]
		public void AddAsksTheDialogForTheNewSection()
		{
			Control page = (Control)Page(Start(), ECategoryType.ParametricSection);
			// This is the Windows Forms timer, so Tick runs on the UI thread while the dialog is
			// open. It polls every 50 ms.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// The lookup is null until the dialog is shown, so early ticks do nothing.
				Form dialog = System.Windows.Forms.Application.OpenForms.OfType<REX.DRevitContentGenerator.Resources.Dialogs.DialogParametricSections>().FirstOrDefault();
				if (dialog == null)
					return;
				// Stopping first means the dialog is handled only once.
				timer.Stop();
				((RadioButton)dialog.Controls.Find("radio_wood", true)[0]).Checked = true;
				((RadioButton)dialog.Controls.Find("radio_tappered", true)[0]).Checked = true;
				((Button)dialog.Controls.Find("ButtonApply", true)[0]).PerformClick();
			};
			timer.Start();
			// The private Click handler is invoked directly with a null sender. When it returns,
			// the timer has already pressed Apply.
			page.GetType().GetMethod("button_add_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
			timer.Dispose();
			Assert.Contains(Node(Tree((IElementControl)page), "Wood", null).Nodes.Cast<TreeNode>(), n => n.Text.EndsWith(" tapered 1"));
		}

		/// <summary>Add on a selected section: the dialog opens on that section's material and type,
		/// so Apply as it opens adds a section like it.</summary>
		[Fact]
		public void AddOnASelectedSectionOffersItsType()
		{
			Extension extension = Start();
			extension.Manager.DBManager.GetParamSectionManager().AddSection(false, EMaterial.etConcrete, ESectionType.stCircle);
			Control page = (Control)Page(extension, ECategoryType.ParametricSection);
			TreeView tree = Tree((IElementControl)page);
			using (Form form = new Form())
			{
				// The page is placed in a shown form before the tree's selection is set, so its
				// controls are created and visible when Add reads the selection.
				form.Controls.Add(page);
				form.Show();
				tree.SelectedNode = Node(tree, "Concrete", "Circle 1");
				Timer timer = new Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					Form dialog = System.Windows.Forms.Application.OpenForms.OfType<REX.DRevitContentGenerator.Resources.Dialogs.DialogParametricSections>().FirstOrDefault();
					if (dialog == null)
						return;
					timer.Stop();
					((Button)dialog.Controls.Find("ButtonApply", true)[0]).PerformClick();
				};
				timer.Start();
				page.GetType().GetMethod("button_add_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
				timer.Dispose();
				// Applying the dialog's defaults adds another plain concrete circle, numbered next
				// after the existing one.
				Assert.Equal(new[] { "Circle 1", "Circle 2" }, Node(tree, "Concrete", null).Nodes.Cast<TreeNode>().Select(n => n.Text));
			}
		}

		[Fact]
		public void RebarShapeVariantsFollowTheShapeParameters()
		{
			Extension extension = Start();
			IElementControl page = Page(extension, ECategoryType.RebarShape);
			TreeView tree = Tree(page);
			Control c = (Control)page;
			using (Form form = new Form())
			{
			form.Controls.Add(c);
			form.Show();
			// Bent shape 21 is selected before the options are set, and is checked only after
			// them.
			TreeNode shape = Node(tree, "Bent", "21");
			tree.SelectedNode = shape;
			((CheckBox)c.Controls.Find("checkBox_90", true)[0]).Checked = true;
			((CheckBox)c.Controls.Find("checkBox_right", true)[0]).Checked = true;
			shape.Checked = true;
			extension.OnRun();
			// one bar type, hooks 0/90 at each end (2 x 2), sides left, right and both ways (4)
			var shapes = extension.Manager.SelectedFamilies.Select(l => (REXFamilyType_RebarShape)l.family).ToList();
			Assert.Equal(16, shapes.Count);
			// The four hook combinations split the 16 families evenly, so each combination, here a
			// 90 start and a zero end, occurs once per side option: 16 / 4 = 4.
			Assert.Equal(4, shapes.Count(s => s.Parameters.HookStart == EHookAngles.Angle90 && s.Parameters.HookEnd == EHookAngles.AngleZero));
			Assert.All(shapes, s => Assert.False(s.Parameters.Stirrup));
			}
		}
	}
}
