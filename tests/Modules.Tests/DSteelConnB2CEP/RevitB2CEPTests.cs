/*
 * Runs the end-plate command against a model loaded fresh for each test and checks what it leaves
 * in that model. Run passes the command to CommandRun with a writer that collects its messages.
 * Environment variables point the store at a per-instance temp folder and choose the button to
 * press. The class shares the Framework window collection, so xUnit does not run these tests in
 * parallel with the others that set the same process-wide variables. Dispose clears the variables
 * and deletes the store.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using HostRun;
using Xunit;

namespace Modules.Tests.DSteelConnB2CEP
{
	/// <summary>The beam-to-column end plate in the CAD host, started as HostRun starts it: its command
	/// (DirectRevitAccess) on the selected column and beam, the window closed with OK.</summary>
	[Collection("Framework window")]
	public class RevitB2CEPTests : IDisposable
	{
		/// <summary>
		/// A Guid makes the folder unique per instance, so saved data never carries over between
		/// tests.
		/// </summary>
		private readonly string store = Path.Combine(Path.GetTempPath(), "b2cep-" + Guid.NewGuid().ToString("N"));
		private readonly CadModel model = CadModel.Load("models/b2cep-model.txt");
		private readonly StringWriter output = new StringWriter();

		public RevitB2CEPTests()
		{
			Environment.SetEnvironmentVariable("REX_STORE", store);
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			Environment.SetEnvironmentVariable("REX_STORE", null);
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		private Result Run()
		{
			return CommandRun.Run(model, new REX.DSteelConnB2CEP.DirectRevitAccess(), output);
		}

		[Fact]
		public void CommandPlacesTheConnectionFamily()
		{
			Result result = Run();
			// The collected output is the failure message, so the command's own text shows when it
			// fails.
			Assert.True(result == Result.Succeeded, output.ToString());

			FamilyInstance connection = model.Document.Elements.OfType<FamilyInstance>()
				.Single(e => e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections);
			Assert.True(connection.Symbol.Family.Geometry.Count > 0);
			Assert.Equal(2, connection.LookupParameter("Material - front plate").AsElementId().IntegerValue);
			// The beam carries the end plate's thickness (by default the column's flange, 0.062336 ft).
			Element beam = model.Document.GetElement(new ElementId(21));
			Assert.Equal(0.062336, beam.get_Parameter(BuiltInParameter.STRUCTURAL_BEND_DIR_ANGLE).AsDouble(), 6);
		}

		[Fact]
		public void ClearDeletesTheConnectionAndTheMembersData()
		{
			Run();
			// The first run creates the connection. The second run is closed with clear instead.
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "clear");

			Assert.Equal(Result.Succeeded, Run());
			Assert.DoesNotContain(model.Document.Elements.OfType<FamilyInstance>(), e => e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections);
			// Clearing removes the module's stored entity from the column, element 20, as well as
			// the connection instance.
			Assert.Null(model.Document.GetElement(new ElementId(20)).GetEntity("REX DSteelConnB2CEP"));
		}

		[Fact]
		public void ConcreteColumnIsRefused()
		{
			((FamilyInstance)model.Document.GetElement(new ElementId(20))).StructuralMaterialType = StructuralMaterialType.Concrete;
			int before = model.Document.Elements.Count();

			// The concrete column makes the command fail with a message about the column, and the
			// element count shows nothing was added.
			Assert.Equal(Result.Failed, Run());
			Assert.Contains("column", output.ToString());
			Assert.Equal(before, model.Document.Elements.Count());
		}
	}
}
