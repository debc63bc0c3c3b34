/*
 * Drives the steel code parameters module the way the analysis host starts it. Each test loads the
 * frame model and creates the module through its Application, using a context that names the host
 * application. It then puts the MRF columns and concentric bracings pages on a shown form, so
 * their controls can be found and clicked. Values are read back from the model's DM2008Steel
 * extended-parameter schema by name, so the assertions check what the host stores and not only the
 * module's data. The notes test checks the HTML for each page's table title and the model's file
 * name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.DM2008SteelMembersCodeParameters;
using Xunit;

namespace Modules.Tests.DM2008SteelMembersCodeParameters
{
	/// <summary>The code parameters as the analysis host starts them on the frame of
	/// models/dm2008-frame.txt, whose members were defined before: MRF columns 1-4, MRF beam 5 and
	/// X bracings 7-8 (hollow sections).</summary>
	public class CodeParametersTests : IDisposable
	{
		private readonly Form form = new Form();
		private readonly HostRun.RobotModel model;
		private readonly Extension extension;

		public CodeParametersTests()
		{
			// xUnit makes a new class object for each fact, so every test starts from the file's
			// own members.
			model = HostRun.RobotModel.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "dm2008-frame.txt"));
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			REX.DM2008SteelMembersCodeParameters.Application start = new REX.DM2008SteelMembersCodeParameters.Application();
			Assert.True(start.Create(ref context));
			// The extension holds the module's state: its Data lists and page controls are what
			// the tests read and drive.
			extension = (Extension)start.ApplicationRef.GetExtension();
			form.Controls.AddRange(new Control[] { extension.CtrlMRFColumns, extension.CtrlConcentricBracings });
			// The form is shown because PerformClick only raises Click on a button that can be
			// selected, and that needs a visible parent.
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		private T Find<T>(Control page, string name) where T : Control
		{
			// Searches the page's whole control tree, nested children included; a missing name
			// throws on [0] instead of returning null.
			return (T)page.Controls.Find(name, true)[0];
		}

		private string Stored(string name)
		{
			string value;
			// Reads record 0 of the DM2008Steel schema; the asserts expect an empty string for a
			// parameter that was never set.
			model.Application.Project.Structure.ExtParams.Schemas.Create("DM2008Steel").GetParam(0, name, out value);
			return value;
		}

		[Fact]
		public void SetsTheBucklingOfTheListedMRFColumnsPerMember()
		{
			Assert.Equal(new[] { 1, 2, 3, 4 }, extension.Data.mrfColumns.Select(e => e.elementNumber));
			Assert.Equal(new[] { 7, 8 }, extension.Data.concentricBracingsTube.Select(e => e.elementNumber));

			Find<TextBox>(extension.CtrlMRFColumns, "rexEditBoxElementBetaY").Text = "0.7";
			Find<RadioButton>(extension.CtrlMRFColumns, "radioButtonY").Checked = true;
			Find<RadioButton>(extension.CtrlMRFColumns, "radioButtonZtype1").Checked = false;
			// The selection mixes a range and a single number: 2to3 covers bars 2 and 3, and 5 is
			// listed although it is a beam.
			Find<TextBox>(extension.CtrlMRFColumns, "rexEditBoxSelection").Text = "2to3 5";
			Find<Button>(extension.CtrlMRFColumns, "buttonApplyBuckling").PerformClick();

			// Bars 2 and 3 get the values; 5 is no MRF column and 1 keeps the defaults.
			Assert.Equal(0.7, double.Parse(Stored("Bar2.BucklingBetaY")), 6);
			Assert.Equal(0.7, double.Parse(Stored("Bar3.BucklingBetaY")), 6);
			// The radio buttons set above come back as these stored codes for bar 3.
			Assert.Equal("1", Stored("Bar3.BucklingType"));
			Assert.Equal("2", Stored("Bar3.BucklingZDiagram"));
			Assert.Equal("", Stored("Bar1.BucklingBetaY"));
			Assert.Equal("", Stored("Bar5.BucklingBetaY"));
			DataGridView grid = Find<DataGridView>(extension.CtrlMRFColumns, "dataGridViewElementBuckling");
			// Row 1 is bar 2, because the grid follows mrfColumns (1, 2, 3, 4); its plane column
			// now reads Y, while bar 1 keeps YZ.
			Assert.Equal("Y", grid.Rows[1].Cells[5].Value);
			Assert.Equal("YZ", grid.Rows[0].Cells[5].Value);
		}

		[Fact]
		public void NotesCommandWritesEveryPagesTable()
		{
			// NotesRun.Of runs a fresh module instance against the same model and returns its
			// notes as HTML.
			string html = Common.NotesRun.Of(model, new REX.DM2008SteelMembersCodeParameters.Application());
			foreach (string title in new[] { "Rigid tube", "CBF bracings", "CBF beams and columns", "EBF elements", "EBF links", "MRF columns", "dm2008-frame.txt" })
				Assert.Contains(title, html);
		}
	}
}
