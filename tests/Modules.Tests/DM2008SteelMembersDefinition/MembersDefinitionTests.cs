/*
 * Drives the seismic members definition module on the frame model, with its members and groups
 * pages on a shown form. Tests set the combos and the selection box, then press buttons through
 * Press, which records and closes any modal box that opens. They then check the module's
 * steelElementList, the members grid and the values stored in the DM2008Steel schema. Groups are
 * made by OnRun after SetDialog has counted the members per role. One test first runs the
 * secondary elements check on the same model, then shows that the definition refuses the bar that
 * check marked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.DM2008SteelMembersDefinition;
using RobotOM;
using Xunit;

namespace Modules.Tests.DM2008SteelMembersDefinition
{
	/// <summary>The members definition as the analysis host starts it on the frame of
	/// models/dm2008-frame.txt: MRF columns 1-4, MRF beam 5 and X bracings 7-8 defined before; beam 6
	/// (steel), strut 9 (concrete) and flat bar 10 (steel) not members.</summary>
	public class MembersDefinitionTests : IDisposable
	{
		private readonly Form form = new Form();
		private readonly HostRun.RobotModel model;
		private readonly Extension extension;
		/// <summary>
		/// Captions of the modal boxes that Press closed, in order; tests compare the whole list,
		/// so any unexpected box fails them.
		/// </summary>
		private readonly List<string> messages = new List<string>();

		public MembersDefinitionTests()
		{
			model = HostRun.RobotModel.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "dm2008-frame.txt"));
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			REX.DM2008SteelMembersDefinition.Application start = new REX.DM2008SteelMembersDefinition.Application();
			Assert.True(start.Create(ref context));
			extension = (Extension)start.ApplicationRef.GetExtension();
			form.Controls.AddRange(new Control[] { extension.CtrlMembers, extension.CtrlGroups });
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

		/// <summary>Presses the button; a message box it opens is noted (its caption) and closed.</summary>
		private void Press(Control page, string button)
		{
			// A WinForms timer ticks on the UI thread, so it still fires inside the modal loop of
			// a box the click opens, which would otherwise block PerformClick.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// The list is copied first because closing a form changes OpenForms while it is
				// being enumerated.
				foreach (Form open in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
					if (open != form && open.Modal)
					{
						messages.Add(open.Text);
						open.Close();
					}
			};
			timer.Start();
			Find<Button>(page, button).PerformClick();
			// The timer lives only for this one click; each Press makes its own.
			timer.Dispose();
		}

		private string Stored(string name)
		{
			string value;
			model.Application.Project.Structure.ExtParams.Schemas.Create("DM2008Steel").GetParam(0, name, out value);
			return value;
		}

		[Fact]
		public void AddsSteelBarsOfTheListAndSavesThemInTheHost()
		{
			Find<ComboBox>(extension.CtrlMembers, "comboBoxDM2008FrameType").SelectedIndex = 0;
			Find<ComboBox>(extension.CtrlMembers, "comboBoxDM2008ElementType").SelectedIndex = 0;
			// 5 is already a member, 9 is a concrete strut and 99 is no bar, so only 6 is added.
			Find<TextBox>(extension.CtrlMembers, "rexEditBoxSelection").Text = "5 6 9 99";
			Press(extension.CtrlMembers, "buttonAdd");

			// 5 is a member already and 9 is concrete: both refused with one warning; 99 is no bar.
			Assert.Equal(new[] { "Warning" }, messages);
			// The new member goes to the end of the list, after the members loaded from the host.
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 7, 8, 6 }, extension.Data.steelElementList.Select(e => e.elementNumber));
			DataGridView grid = Find<DataGridView>(extension.CtrlMembers, "dataGridViewSteelMembers");
			Assert.Equal(8, grid.Rows.Count);
			Assert.Equal("IPE 300", grid.Rows[7].Cells[2].Value);
			// The stored Members value keeps the list's order, separated by spaces.
			Assert.Equal("1 2 3 4 5 7 8 6", Stored("Members"));
			Assert.Equal("7", Stored("Bar6.Type"));

			// Modify turns the columns 1-2 into CBF columns, in the grid and in the host.
			Find<ComboBox>(extension.CtrlMembers, "comboBoxDM2008ElementType").SelectedIndex = 2;
			Find<TextBox>(extension.CtrlMembers, "rexEditBoxSelection").Text = "1to2";
			Press(extension.CtrlMembers, "buttonModify");
			Assert.Equal("9", Stored("Bar1.Type"));
			Assert.Equal("3", Stored("Bar3.Type"));
		}

		[Fact]
		public void DeleteRemovesTheSelectedMembersAndDeleteAllTheRestFromTheHost()
		{
			DataGridView grid = Find<DataGridView>(extension.CtrlMembers, "dataGridViewSteelMembers");
			// Any current selection is cleared, so only row 4 (bar 5) is taken by Delete.
			grid.ClearSelection();
			grid.Rows[4].Selected = true;
			Press(extension.CtrlMembers, "buttonDelete");
			Assert.Equal("1 2 3 4 7 8", Stored("Members"));
			Assert.Equal(6, grid.Rows.Count);

			// Delete all works on the six members left after the first delete.
			Press(extension.CtrlMembers, "buttonDeleteAll");
			Assert.Empty(extension.Data.steelElementList);
			Assert.Equal("", Stored("Members"));
		}

		[Fact]
		public void CountsTheMembersPerRoleAndMakesTheGroupsAskedFor()
		{
			// SetDialog fills the per-role counts from the member list; here the horizontal links
			// box stays disabled because there are none.
			extension.CtrlGroups.SetDialog();
			Assert.Equal("4", Find<Label>(extension.CtrlGroups, "labelMRFColumnCount").Text);
			Assert.Equal("2", Find<Label>(extension.CtrlGroups, "labelXConcentricBracingCount").Text);
			Assert.Equal("1", Find<Label>(extension.CtrlGroups, "labelMRFPrimaryBeamCount").Text);
			Assert.True(Find<CheckBox>(extension.CtrlGroups, "checkBoxMRFColumns").Enabled);
			Assert.False(Find<CheckBox>(extension.CtrlGroups, "checkBoxHorizontalLinks").Enabled);

			Find<CheckBox>(extension.CtrlGroups, "checkBoxMRFColumns").Checked = true;
			Find<CheckBox>(extension.CtrlGroups, "checkBoxXConcentricBracings").Checked = true;
			// OnRun makes a group for each checked role; the host writes its SelList compactly, so
			// bars 1 to 4 read as 1to4.
			extension.OnRun();
			RobotGroupServer groups = model.Application.Project.Structure.Groups;
			Assert.Equal("1to4", groups.Get(IRobotObjectType.I_OT_BAR, groups.Find(IRobotObjectType.I_OT_BAR, "MRF columns")).SelList);
			Assert.Equal("7 8", groups.Get(IRobotObjectType.I_OT_BAR, groups.Find(IRobotObjectType.I_OT_BAR, "CBF X bracings")).SelList);
		}

		/// <summary>A bar the secondary elements check (009) made secondary in this project, closed with OK,
		/// is refused as a seismic member.</summary>
		[Fact]
		public void RefusesABarThatTheSecondaryElementsCheckMadeSecondary()
		{
			// The check shares this context and so acts on the same model and its stored
			// parameters.
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			REX.NTC2008SecondaryElements.Application secondary = new REX.NTC2008SecondaryElements.Application();
			Assert.True(secondary.Create(ref context));
			REX.NTC2008SecondaryElements.Main.Extension check = (REX.NTC2008SecondaryElements.Main.Extension)secondary.ApplicationRef.GetExtension();
			using (Form page = new Form())
			{
				page.Controls.Add(check.CtrlSecondary);
				page.Show();
				Find<TextBox>(check.CtrlSecondary, "rexEditBox1").Text = "6";
				Find<Button>(check.CtrlSecondary, "buttonAdd").PerformClick();
			}
			// Closing with OK keeps the check's result in the project; the refusal tested below
			// depends on that.
			Assert.True(check.OnCanClose(REXCanCloseType.OK));

			REX.DM2008SteelMembersDefinition.Application start = new REX.DM2008SteelMembersDefinition.Application();
			Assert.True(start.Create(ref context));
			Extension second = (Extension)start.ApplicationRef.GetExtension();
			using (Form page = new Form())
			{
				page.Controls.Add(second.CtrlMembers);
				page.Show();
				Find<ComboBox>(second.CtrlMembers, "comboBoxDM2008FrameType").SelectedIndex = 0;
				Find<ComboBox>(second.CtrlMembers, "comboBoxDM2008ElementType").SelectedIndex = 0;
				Find<TextBox>(second.CtrlMembers, "rexEditBoxSelection").Text = "6";
				// Refusing the bar must raise exactly one box, captioned Warning, like the other
				// refusals.
				Press(second.CtrlMembers, "buttonAdd");
			}
			Assert.Equal(new[] { "Warning" }, messages);
			Assert.DoesNotContain(6, second.Data.steelElementList.Select(e => e.elementNumber));
		}

		[Fact]
		public void AGroupNameTypedOnTheGroupsPageIsTheNameOfTheGroupMade()
		{
			extension.CtrlGroups.SetDialog();
			Find<CheckBox>(extension.CtrlGroups, "checkBoxMRFColumns").Checked = true;
			// The text typed in the edit box is used as the group's name in place of the default.
			Find<TextBox>(extension.CtrlGroups, "rexEditBoxGroupMRFColumns").Text = "Pillars";
			extension.OnRun();
			RobotGroupServer groups = model.Application.Project.Structure.Groups;
			Assert.Equal("1to4", groups.Get(IRobotObjectType.I_OT_BAR, groups.Find(IRobotObjectType.I_OT_BAR, "Pillars")).SelList);
		}

		[Fact]
		public void NotesCommandListsTheSeismicMembers()
		{
			// Checks the heading, an element type's long name and the model file name.
			string html = Common.NotesRun.Of(model, new REX.DM2008SteelMembersDefinition.Application());
			Assert.Contains("Seismic members", html);
			Assert.Contains("X diagonal concentric bracing", html);
			Assert.Contains("dm2008-frame.txt", html);
		}
	}
}
