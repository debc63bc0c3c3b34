/*
 * Calls the DM2008 family's shared helpers directly, outside any module: unit formatting, element
 * type texts, report pictures, the report footer, the project and section checks, and grid
 * styling. Robot-backed cases build a fresh extension and model with RobotExtension.Create and
 * edit the host's project or labels before the call. Report cases build an XHTMLDocument and read
 * back either its Html or the file written by Saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using HostRun;
using Modules.Tests.Common.Robot;
using REX.Common;
using ROHTMLLib;
using RobotOM;
using Xunit;

namespace Modules.Tests.DM2008GlobalFunctions
{
	/// <summary>The DM2008 family's shared helpers as its pages call them: values in the extension's
	/// units, element types to and from their texts, report pictures and footer written into the
	/// analysis host's report document, the project and section checks on the host's project.</summary>
	public class DM2008GlobalFunctionsTests
	{
		/// <summary>
		/// Saves the document as a single file to a fixed temp path and reads it back. Each call
		/// overwrites the last file, and this single-file save is where images get embedded.
		/// </summary>
		private static string Saved(XHTMLDocument document)
		{
			string path = Path.Combine(Path.GetTempPath(), "dm2008-notes-test.html");
			document.SaveAsSingleFile(path);
			return File.ReadAllText(path);
		}

		[Fact]
		public void FormatsValuesInTheExtensionsDisplayUnits()
		{
			RobotModel model;
			REXUnits units = RobotExtension.Create(out model).Units;

			// 12 345.6 N is shown in kN with two decimals, 12.35, with or without the unit text.
			// Lengths take three decimals.
			Assert.Equal("12.35 kN", FormatFunctions.FormatValue(units, 12345.6, EUnitType.UT_Force, true));
			Assert.Equal("12.35", FormatFunctions.FormatValue(units, 12345.6, EUnitType.UT_Force, false));
			Assert.Equal("4.000 m", FormatFunctions.FormatValue(units, 4, EUnitType.UT_Length, true));

			// Imperial units with a comma separator: 1000 N ≈ 0.2248 kip, shown as "0,22 kip".
			units.System = REXUnitsSystemType.IMPERIAL;
			units.UnitsBase.DecimalSeparatorDisplay = ",";
			Assert.Equal("0,22 kip", FormatFunctions.FormatValue(units, 1000, EUnitType.UT_Force, true));
		}

		[Fact]
		public void ElementTypesRoundTripThroughTheirTexts()
		{
			foreach (DM2008SteelElementType type in new[] {
				DM2008SteelElementType.MRF_PRIMARY_BEAM, DM2008SteelElementType.MRF_SECONDARY_BEAM, DM2008SteelElementType.MRF_RBS_BEAM,
				DM2008SteelElementType.MRF_COLUMN, DM2008SteelElementType.X_CONCENTRIC_BRACINGS, DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS,
				DM2008SteelElementType.V_CONCENTRIC_BRACINGS, DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS, DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS,
				DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS, DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS,
				DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS, DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS,
				DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS, DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS })
			{
				// Each type needs non-empty GUI and combo texts. Its GUI text must map back to it,
				// and so must its enum name.
				string text = ElementTypeFunctions.DM2008ElementTypeToGUIString(type);
				Assert.False(string.IsNullOrEmpty(text), type.ToString());
				Assert.False(string.IsNullOrEmpty(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(type)), type.ToString());
				Assert.Equal(type, ElementTypeFunctions.DM2008GUIStringToElementType(text));
				Assert.Equal(type, ElementTypeFunctions.DM2008StringToElementType(type.ToString()));
			}
		}

		[Fact]
		public void PicturesGoIntoTheReportOnWhite()
		{
			XHTMLDocument document = new XHTMLDocument();
			IXHTMLTable table = document.Body.AddTable();
			table.Rows = 1;
			table.Columns = 2;
			// A red pixel and a transparent pixel; the transparent one must come out white in the
			// PNG saved in the temp folder under the image key.
			using (Bitmap image = new Bitmap(2, 1))
			{
				image.SetPixel(0, 0, Color.Red);
				image.SetPixel(1, 0, Color.Transparent);
				ImagesFunction.AddImage(table.get_Cell(1, 1), image, "dm2008-lambda-test");
			}
			// The verified mark goes into the second cell and is written as Verified.png in the
			// temp folder.
			ImagesFunction.AddImageVerified(table.get_Cell(1, 2), true);

			string picture = Path.Combine(Path.GetTempPath(), "dm2008-lambda-test.png");
			using (Bitmap saved = new Bitmap(picture))
			{
				Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(0, 0).ToArgb());
				Assert.Equal(Color.White.ToArgb(), saved.GetPixel(1, 0).ToArgb());
			}
			Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "Verified.png")));
			// Document.Html keeps file paths in the img tags; only the single-file save turns them
			// into base64 data URIs.
			Assert.Contains("<tr><td><img src=\"" + picture + "\"/></td><td><img src=\"" + Path.Combine(Path.GetTempPath(), "Verified.png") + "\"/></td></tr>", document.Html);
			Assert.Contains("<img src=\"data:image/png;base64,", Saved(document));
		}

		[Fact]
		public void FooterNamesTheProjectFileAndDate()
		{
			RobotModel model;
			RobotExtension.Create(out model);
			// The footer follows the body text after two line breaks, as a blockquoted simple
			// table with the file name and the date. The date is checked against today's short
			// date.
			model.Application.Project.FileName = @"C:\Projects\frame.rtd";
			XHTMLDocument document = new XHTMLDocument();
			document.Body.AddText("Results");

			NotesFunction.AddFileNameDate(model.Application, document);

			string html = Saved(document);
			Assert.StartsWith("<html><body>Results<br/><br/><blockquote><table class=\"RO_FORMAT_RO_SIMPLE\"><tr><td>File name: C:\\Projects\\frame.rtd<br/>Date: ", html);
			Assert.Contains(DateTime.Now.ToShortDateString(), html);
			Assert.EndsWith("</td></tr></table></blockquote></body></html>", html);
		}

		[Fact]
		public void ProjectCheckRejectsNonSteelProjectsAndCollectsWarnings()
		{
			RobotModel model;
			RobotExtension.Create(out model);
			RobotProject project = model.Application.Project;
			string message = "";

			// Steel 2008 and 3D structure projects pass and leave the message empty.
			project.Type = IRobotProjectType.I_PT_STEEL_2008;
			Assert.True(ControlFunctions.CheckProjectType(ref message, project));
			project.Type = IRobotProjectType.I_PT_3D_STRUCTURE;
			Assert.True(ControlFunctions.CheckProjectType(ref message, project));
			Assert.Equal("", message);

			// Each refusal appends the same warning line without clearing the message, so two
			// refusals leave it twice.
			project.Type = IRobotProjectType.I_PT_REINFORCED_CONCRETE;
			Assert.False(ControlFunctions.CheckProjectType(ref message, project));
			project.Type = IRobotProjectType.I_PT_TIMBER;
			Assert.False(ControlFunctions.CheckProjectType(ref message, project));
			string warning = "The project type is not a steel project: the DM2008 steel checks need a steel or 3D structure project.\r\n";
			Assert.Equal(warning + warning, message);
		}

		[Fact]
		public void SectionCheckTakesTheLabelsShape()
		{
			RobotModel model;
			RobotExtension.Create(out model);
			RobotApplication robot = model.Application;
			RobotLabelServer labels = robot.Project.Structure.Labels;
			((RobotBarSectionData)labels.Get(IRobotLabelType.I_LT_BAR_SECTION, "HEB 300").Data).ShapeType = IRobotBarSectionShapeType.I_BSST_I;
			IRobotLabel plate = labels.Create(IRobotLabelType.I_LT_BAR_SECTION, "Plate");
			labels.Store(plate);

			Assert.True(ControlFunctions.IsAValidSection(robot, "HEB 300"));
			Assert.False(ControlFunctions.IsAValidSection(robot, "Plate"));
		}

		[Fact]
		public void GridsGetTheFamilyLook()
		{
			using (DataGridView grid = new DataGridView())
			{
				grid.Columns.Add("name", "Bar");
				grid.Columns.Add("value", "Ratio");
				grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "check" });
				// FormatColumns is told which columns are check boxes. The asserts expect a silver
				// bold first column, a right-aligned read-only text column, and a centred,
				// editable check-box column.
				DataGridFormatFunction.FormatDataGridView(grid);
				foreach (DataGridViewColumn column in grid.Columns)
					DataGridFormatFunction.FormatColumns(column, column is DataGridViewCheckBoxColumn);

				Assert.False(grid.RowHeadersVisible);
				Assert.Equal(DataGridViewSelectionMode.FullRowSelect, grid.SelectionMode);
				Assert.Equal(Color.Silver, grid.Columns[0].CellTemplate.Style.BackColor);
				Assert.True(grid.Columns[0].CellTemplate.Style.Font.Bold);
				Assert.Equal(DataGridViewContentAlignment.MiddleRight, grid.Columns[1].CellTemplate.Style.Alignment);
				Assert.True(grid.Columns[1].ReadOnly);
				Assert.Equal(DataGridViewContentAlignment.MiddleCenter, grid.Columns[2].CellTemplate.Style.Alignment);
				Assert.False(grid.Columns[2].ReadOnly);
			}
		}
	}
}
