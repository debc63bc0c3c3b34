/*
 * Exercises Dumper.Dump on one loaded model through the file exchange it reads. The Dump helper
 * writes a numbered query file into a folder, then looks for the result file with the same number
 * and loads it as XML. It returns null when no result file appears. Each test checks tag names and
 * values under the result root. The folder is created for each test instance and deleted with its
 * contents on Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DRevitTestDump;
using HostRun;
using Xunit;

namespace Modules.Tests.DRevitTestDump
{
	/// <summary>Runs the dump as its host does: Dumper.Dump on the sample model, query files in a folder.</summary>
	public class DumperTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "dump-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// xUnit builds a new instance for each test, so the model is loaded again for each test.
		/// Tests that change it do so before they dump.
		/// </summary>
		private readonly CadModel model = CadModel.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "dump-model.txt"));

		/// <summary>
		/// Numbers the query files, and the result is looked up under the same number. The first
		/// Dump writes 1_query.xml and reads 1_result.xml; the next writes 2_query.xml and reads
		/// 2_result.xml.
		/// </summary>
		private int count;

		public DumperTests() { Directory.CreateDirectory(folder); }

		public void Dispose() { Directory.Delete(folder, true); }

		private XElement Dump(string query, string moment = "BeforeUpdate")
		{
			// Earlier query files are removed first, so only the new query is in the folder when
			// Dump runs. Earlier result files are left in place.
			foreach (string old in Directory.GetFiles(folder, "*_query.xml"))
				File.Delete(old);
			File.WriteAllText(Path.Combine(folder, ++count + "_query.xml"), query);
			// The moment is passed through unchanged. A query whose runMoment differs from it
			// produces no result file, as the run-moment test shows.
			new Dumper().Dump(model.Document, moment, Path.Combine(folder, "dispatcher.xml"));
			string result = Path.Combine(folder, count + "_result.xml");
			// A missing result file comes back as null, which is how the tests recognise a query
			// that produced nothing.
			return File.Exists(result) ? XDocument.Load(result).Root : null;
		}

		[Fact]
		public void ElementDumpWritesEachWallWithDataAndParameters()
		{
			XElement wall = Dump("<allWalls/>").Element("Wall_20_RevitId_1_RobotUserNumber");

			Assert.Equal("Level 1", (string)wall.Element("Level.Name"));
			Assert.Equal("Generic 200mm", (string)wall.Element("WallType.Name"));
			Assert.Equal("Bearing", (string)wall.Element("StructuralUsage"));
			Assert.Equal("outer wall", (string)wall.Element("Parameters").Element("ALL_MODEL_INSTANCE_COMMENTS"));
			// The dump also appends to a log named after the moment, and that log records the name
			// of the result file it wrote.
			Assert.True(File.ReadAllText(Path.Combine(folder, "log_BeforeUpdate.txt")).Contains("dumping to: 1_result.xml"));
		}

		[Fact]
		public void SharedParametersAreTaggedByTheirNameNotTheirValue()
		{
			XElement parameters = Dump("<allBeams/>").Elements().Last().Element("Parameters");

			Assert.Equal("EC3 (2005)", (string)parameters.Element("Design_Code"));
			// The default dump tags Design_Code by its name and leaves out RM_Unique_Id. A query
			// with unstableValues="1" instead writes a single parameter.
			Assert.Null(parameters.Element("RM_Unique_Id"));
		}

		[Fact]
		public void ParameterNamesWithCommasOrSignsAreEscapedToTags()
		{
			model.Document.GetElement(new Autodesk.Revit.DB.ElementId(22)).AddParameter(new Autodesk.Revit.DB.Parameter(new Autodesk.Revit.DB.ExternalDefinition { Name = "Load, max %" }, Autodesk.Revit.DB.StorageType.Double, 12.5));

			// The comma, the two spaces and the percent sign each become an underscore, so "Load,
			// max %" becomes Load__max__.
			Assert.Equal("12.5", (string)Dump("<allBeams/>").Elements().Last().Element("Parameters").Element("Load__max__"));
		}

		[Fact]
		public void LoadsAreTaggedAsLoads()
		{
			XElement load = Dump("<allLoads/>").Elements().Last();

			Assert.Equal("Load_24_RevitId_Point_Load", load.Name.LocalName);
			Assert.Equal("3", (string)load.Element("HostElement_RobotUserNumber"));
		}

		[Fact]
		public void AllElementsWritesTheFamilyInstances()
		{
			XElement all = Dump("<allElements/>");

			// The result starts with an echo of the query element, followed by the two family
			// instances.
			Assert.Equal(new[] { "query", "FamilyInstance_3", "FamilyInstance_4" }, all.Elements().Select(e => e.Name.LocalName));
			Assert.Equal("Concrete", (string)all.Element("FamilyInstance_4").Element("StructuralMaterialType"));
		}

		[Fact]
		public void TypeDumpWritesSymbolsWithTheirFamily()
		{
			XElement symbol = Dump("<allFamilySymbols/>").Element("FamilySymbol_450_x_450mm");

			Assert.Equal("Concrete Column", (string)symbol.Element("Family").Element("Name"));
		}

		[Fact]
		public void ProjectInfoWritesParametersAndBindings()
		{
			XElement info = Dump("<projectInfo/>").Element("ProjectInformation");

			Assert.Equal("Office block", (string)info.Element("Parameters").Element("Project_Name"));
			XElement binding = info.Element("Document.ParameterBindings").Element("InstanceBinding");
			Assert.Equal("Design Code", (string)binding.Element("Definition").Element("Name"));
			Assert.Equal("Structural Framing", (string)binding.Element("CategoryName"));
		}

		[Fact]
		public void BarReleasesWritesTheChosenBarsAndAnErrorWhenNoneMatch()
		{
			XElement found = Dump("<barReleases barsNumbers=\"3\"/>").Element("element_3").Element("Parameters");
			Assert.Equal("1", (string)found.Element("STRUCTURAL_BEAM_END0_RELEASE_CUT"));
			Assert.Equal(2, found.Elements().Count());

			// When no bar is numbered 7 or 8, the result holds an error element that names the
			// requested set.
			Assert.Equal("no elements found with Robot User Number in set {7, 8}", (string)Dump("<barReleases barsNumbers=\"7 8\"/>").Element("error"));
		}

		[Fact]
		public void UnstableValuesModeWritesOnlyUnstableParameters()
		{
			XElement parameters = Dump("<allBeams unstableValues=\"1\"/>").Elements().Last().Element("Parameters");

			Assert.Equal("rm-0003", (string)parameters.Elements().Single());
		}

		[Fact]
		public void RunMomentSelectsQueriesAndAfterUpdateLeavesOutIds()
		{
			Assert.Null(Dump("<allColumns runMoment=\"AfterUpdate\"/>", "BeforeUpdate"));
			// The same query gives a result only when the moment passed to Dump matches its
			// runMoment. The AfterUpdate tag has no RevitId part.
			Assert.Equal("FamilyInstance__4_RobotUserNumber", Dump("<allColumns runMoment=\"AfterUpdate\"/>", "AfterUpdate").Elements().Last().Name.LocalName);
		}

		[Fact]
		public void QueryWithDeclarationAndUnknownKind()
		{
			// A leading XML declaration in the query is accepted.
			Assert.NotNull(Dump("<?xml version=\"1.0\"?>\n<allLevels/>").Element("Level_Level_2"));
			Assert.Null(Dump("<allDoors/>"));
			Assert.Equal("EXCEPTION_THROWN", Dump("<none/>").Elements().Last().Name.LocalName);
		}

		[Fact]
		public void LevelNamesAreEscapedToTags()
		{
			model.Document.GetElement(new Autodesk.Revit.DB.ElementId(2)).Name = "Level (2), roof";

			// The tag is "Level_" followed by the name with the space, brackets and comma each
			// turned into an underscore. "Level (2), roof" therefore gives Level_Level__2___roof.
			Assert.Equal("10", (string)Dump("<allLevels/>").Element("Level_Level__2___roof").Element("Elevation"));
		}
	}
}
