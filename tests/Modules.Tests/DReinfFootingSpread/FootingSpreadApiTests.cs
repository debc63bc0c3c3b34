using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using HostRun;
using REX.API;
using REX.API.Interfaces;
using ReinforcementSettings = REX.API.Reinforcement.ReinforcementSettings;
using Xunit;

namespace Modules.Tests.DReinfFootingSpread
{
	/// <summary>The spread footing as another tool drives it: the module started silently on the CAD model
	/// (footing-spread.txt), its API from Extension.GetAPI().</summary>
	[Collection("Framework window")]
	public class FootingSpreadApiTests : IDisposable
	{
		private const int Footing = 31;
		private readonly string store = Path.Combine(Path.GetTempPath(), "rex-store-" + Guid.NewGuid().ToString("N"));
		private readonly CadModel model = CadModel.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "footing-spread.txt"));

		public FootingSpreadApiTests()
		{
			Environment.SetEnvironmentVariable("REX_STORE", store);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("REX_STORE", null);
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		/// <summary>The module's API, the module created silently in the CAD host on the model's document.</summary>
		private IExtensionAPI2 Api()
		{
			return (IExtensionAPI2)Start(null).GetAPI();
		}

		/// <summary>The module created silently in the CAD host on the model's document (with the updater's data, if any).</summary>
		private REX.Common.REXExtension Start(UpdaterData update)
		{
			UIDocument ui = new UIDocument(model.Document);
			ui.Selection.SetElementIds(model.Selected);
			ExternalCommandData data = new ExternalCommandData(new UIApplication(new Autodesk.Revit.ApplicationServices.Application(), ui));
			REXContext context = new REXContext();
			context.Control.Mode = REXMode.AddinService;
			context.Control.ControlMode = REXControlMode.Silent;
			string message = "";
			ElementSet elements = new ElementSet();
			new REX.Common.REXDirectRevitAccess().PresetContext(ref data, ref message, ref elements, ref context);
			if (update != null)
				context.Product.Objects["UpdaterData"] = update;
			REX.DReinfFootingSpread.Application application = new REX.DReinfFootingSpread.Application();
			Assert.True(new REXEnvironment(REX.Common.REXConst.ENG_DedicatedVersionName).LoadEngine(ref context) && application.Create(ref context));
			return application.ApplicationRef.GetExtension();
		}

		private List<Rebar> Bars()
		{
			return model.Document.Elements.OfType<Rebar>().Where(r => r.GetHostId().IntegerValue == Footing).ToList();
		}

		/// <summary>An element of another tool's model that stands for the footing (by its id).</summary>
		private class FootingElement : IElement
		{
			public FootingElement(int id = Footing) { ElementID = new List<int> { id }; }
			public REX.API.ElementType Type { get { return REX.API.ElementType.Foundation; } }
			public string Mark { get { return "F1"; } }
			public List<int> ElementID { get; }
			public List<object> Elements { get; } = new List<object>();
		}

		[Fact]
		public void DynamicUpdateRemakesTheBarsOfAWidenedFooting()
		{
			Element footing = model.Document.GetElement(new ElementId(Footing));
			Api().Automation.Execute(footing, "");
			Func<double> longest = () => Bars().SelectMany(b => b.Curves).Max(c => Math.Abs(c.GetEndPoint(1).X - c.GetEndPoint(0).X));
			Assert.InRange(longest(), 6.0, 6.56);

			model.Document.GetElement(new ElementId(21)).LookupParameter("Width").Set(2.5 / 0.3048);
			// the host's updater hands the changed footing over; the framework runs the update as a second run
			REX.Common.REXExtension update = Start(new UpdaterData(model.Document, new[] { footing.Id }));
			update.ExtensionContext.Control.StandardRunContext = REX.Common.REXExtensionContext.REXStandardRunContext.REXRun2;
			bool implemented;
			Assert.True(update.OnUpdate(out implemented));

			Assert.True(implemented);
			Assert.InRange(longest(), 7.5, 2.5 / 0.3048);
		}

		[Fact]
		public void DrawReinforcesTheFootingAndGivesItsId()
		{
			string id = null;
			List<string> errors = Api().Draw.Draw(new List<object> { new FootingElement() }, false, new ReinforcementSettings(), ref id);

			Assert.Empty(errors);
			Assert.Equal(Footing.ToString(), id);
			Assert.True(Bars().Count > 8);
			// what a drawing tool lists for the drawn footing finds the bar types the drawing made
			object mapping = null;
			string name, mark;
			double volume;
			bool reinforced, stored;
			List<object> levels;
			object material;
			Assert.NotNull(Api().Draw.GetExtendedElementData(model.Document.GetElement(new ElementId(Footing)), ref mapping, out name, out mark, out volume, out reinforced, out stored, out levels, out material));
		}

		[Fact]
		public void DrawOfAFootingWithoutAColumnReportsAnError()
		{
			// the module takes a footing only with the column it carries
			model.Document.Delete(new ElementId(30));
			int before = Bars().Count;
			string id = null;

			List<string> errors = Api().Draw.Draw(new List<object> { new FootingElement() }, false, new ReinforcementSettings(), ref id);

			Assert.NotEmpty(errors);
			Assert.Equal(before, Bars().Count);
		}
	}
}
