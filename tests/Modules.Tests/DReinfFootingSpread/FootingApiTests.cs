using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using HostRun;
using REX.API;
using REX.API.Interfaces;
using REX.Common;
using Xunit;

namespace Modules.Tests.DReinfFootingSpread
{
	/// <summary>
	/// The spread footing's API as other tools call it (Extension.GetAPI): the module started silently
	/// in the CAD host on models/footing-spread.txt (a 2.0 x 1.6 x 0.5 m footing under a 0.4 x 0.4 m
	/// column).
	/// </summary>
	[Collection("Framework window")]
	public class FootingApiTests
	{
		/// <summary>Starts the module as a calling tool does: the CAD host's command data in a silent
		/// context, the engine loaded, the application created; gives the extension.</summary>
		static REXExtension Start(CadModel model, RobotOM.RobotApplication analysis = null)
		{
			UIDocument uiDocument = new UIDocument(model.Document);
			uiDocument.Selection.SetElementIds(model.Selected);
			ExternalCommandData data = new ExternalCommandData(new UIApplication(new Autodesk.Revit.ApplicationServices.Application(), uiDocument));
			string message = "";
			ElementSet elements = new ElementSet();
			REXContext context = new REXContext();
			context.Control.Mode = REXMode.AddinService;
			context.Control.ControlMode = REXControlMode.Silent;
			new REXDirectRevitAccess().PresetContext(ref data, ref message, ref elements, ref context);
			if (analysis != null)
				context.Product.Objects["RobotApplication"] = analysis;
			Assert.True(new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context));
			REX.DReinfFootingSpread.Application application = new REX.DReinfFootingSpread.Application();
			Assert.True(application.Create(ref context));
			return application.ApplicationRef.GetExtension();
		}

		/// <summary>Starts the module silently in the analysis host, on the RC footing open there.</summary>
		static REXExtension StartInAnalysis(RobotModel robot)
		{
			REXContext context = new REXContext();
			context.Control.Mode = REXMode.AddinService;
			context.Control.ControlMode = REXControlMode.Silent;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = robot.Application;
			REX.DReinfFootingSpread.Application application = new REX.DReinfFootingSpread.Application();
			Assert.True(new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context) && application.Create(ref context));
			return application.ApplicationRef.GetExtension();
		}

		static Element Footing(CadModel model) { return model.Document.GetElement(new ElementId(31)); }

		static List<Autodesk.Revit.DB.Structure.Rebar> Bars(CadModel model)
		{
			return model.Document.Elements.OfType<Autodesk.Revit.DB.Structure.Rebar>().Where(r => r.Id.IntegerValue > 71).ToList();
		}

		/// <summary>An element as a drawing caller hands it: the host's objects it stands for.</summary>
		class Drawn : IElement
		{
			public Drawn(params object[] elements) { ElementID = new List<int>(); Elements = elements.ToList(); }
			public REX.API.ElementType Type { get { return default(REX.API.ElementType); } }
			public string Mark { get { return ""; } }
			public List<int> ElementID { get; private set; }
			public List<object> Elements { get; private set; }
		}

		[Fact]
		public void AutomationReadsComparesAndExecutesATemplateOnAFooting()
		{
			CadModel model = CadModel.Load("models/footing-spread.txt");
			REXExtension extension = Start(model);
			IAutomation automation = ((IExtensionAPI)extension.GetAPI()).Automation;

			REXElementData geometry = automation.GetElementData(Footing(model));
			Assert.NotNull(geometry);
			Assert.Contains("h = ", geometry.GetShortDescription());
			Assert.Equal(0, automation.Compare(geometry, automation.GetElementData(Footing(model))));

			// the defaults first; the data they leave, saved as the module saves it, is a template for this footing
			Assert.Empty(automation.Execute(Footing(model), ""));
			int bars = Bars(model).Count;
			Assert.True(bars > 2);
			string template = Path.GetTempFileName();
			try
			{
				BinaryWriter writer = new BinaryWriter(File.Create(template));
				Assert.True(extension.GetData().Save(ref writer, REXData.DataMode.Save));
				writer.Close();
				Assert.True(automation.IsValidTemplate(geometry, template));

				// run again from the template: the module's bars are replaced, not added to
				Assert.Empty(automation.Execute(Footing(model), template));
				Assert.Equal(bars, Bars(model).Count);
			}
			finally
			{
				File.Delete(template);
			}

			// what a drawing tool lists for the reinforced footing: its mark, level, bars and the module's data
			object mapping = null;
			string name, mark;
			double volume;
			bool reinforced, stored;
			List<object> levels;
			object material;
			Assert.NotNull(((IExtensionAPI2)extension.GetAPI()).Draw.GetExtendedElementData(Footing(model), ref mapping, out name, out mark, out volume, out reinforced, out stored, out levels, out material));
			Assert.Equal("F1", mark);
			Assert.Equal(new object[] { "Level 1" }, levels);
			Assert.True(reinforced && stored && volume > 0);
			Assert.IsType<REX.API.Reinforcement.ReinforcementSettings>(mapping);
		}

		[Fact]
		public void BarsGoToTheAnalysisHostAndComeBackWhereTheyWere()
		{
			CadModel model = CadModel.Load("models/footing-spread.txt");
			RobotModel.Folder = "models";
			model.Document.GetElement(new ElementId(23)).LookupParameter("b").Set(0.984252);
			RobotModel robot = RobotModel.Load("models/footing-robot.txt");
			bsf.RCFoot foot = (bsf.RCFoot)robot.Application.CurrentConcreteFooting;
			foot.Geometry.SetDim(RobotOM.IRConcrFootingDimType.I_CFDT_LENGTH, 1.0);
			IExtensionAPI2 api = (IExtensionAPI2)Start(model, robot.Application).GetAPI();
			Assert.Empty(api.Automation.Execute(Footing(model), ""));
			List<int> sent = Bars(model).Select(r => r.Quantity).ToList();
			REX.API.Reinforcement.ReinforcementSettings settings = new REX.API.Reinforcement.ReinforcementSettings { IsReinfObject = true, LongSteelName = "B500", TranSteelName = "B500" };
			settings.ElementNames.Add("F1");

			Assert.Empty(api.Draw.Revit2Robot(new List<object> { Footing(model) }, settings, true, true, false, false, new RobotOM.RobotProjectComponent { Data = foot }));

			// the analysis host's footing takes the size the module reads from the CAD host, and the bars:
			// the module's and the one set the user drew (3 bars)
			REX.DReinfFootingSpread.DataGeometry geometry = (REX.DReinfFootingSpread.DataGeometry)api.Automation.GetElementData(Footing(model));
			Assert.Equal(geometry.L_Bottom, foot.Geometry.GetDim(RobotOM.IRConcrFootingDimType.I_CFDT_LENGTH), 6);
			Assert.Equal(geometry.B_Bottom, foot.Geometry.GetDim(RobotOM.IRConcrFootingDimType.I_CFDT_WIDTH), 6);
			// the module started in that host reads the footing back: its size, height and column (0.3 x 0.4 m here)
			Func<REX.DReinfFootingSpread.DataGeometry, double[]> size = g => new[] { g.L_Bottom, g.B_Bottom, g.H, g.L_Column, g.B_Column }.Select(v => Math.Round(v, 4)).ToArray();
			Assert.Equal(new[] { 1.6, 2.0, 0.5, 0.3, 0.4 }, size(geometry));
			REXData read = StartInAnalysis(robot).GetData();
			Assert.Equal(size(geometry), size((REX.DReinfFootingSpread.DataGeometry)read.GetType().GetField("GeomData").GetValue(read)));
			Assert.Equal(sent.Concat(new[] { 3 }).OrderBy(n => n), foot.Reinforcement.Bars.Items.Select(b => b.Count).OrderBy(n => n));

			// and back: the analysis host's bars become the footing's bars in the CAD host, at their heights
			Assert.Empty(api.Draw.Robot2Revit(new List<object> { Footing(model) }, settings, false, new RobotOM.RobotProjectComponent { Data = foot }));
			List<Autodesk.Revit.DB.Structure.Rebar> back = Bars(model);
			Assert.Equal(sent.Concat(new[] { 3 }).OrderBy(n => n), back.Select(r => r.Quantity).OrderBy(n => n));
			Assert.Equal(2, back.Count(r => r.Quantity == 15 && Math.Abs(r.Curves[0].GetEndPoint(0).Z - r.Curves[0].GetEndPoint(1).Z) < 1e-6
				&& r.Curves[0].GetEndPoint(0).Z < -1.4));
			// the user's bars too, at the bottom where they were drawn (z -1.45 ft)
			Assert.Equal(-1.45, back.Single(r => r.Quantity == 3).Curves[0].GetEndPoint(0).Z, 6);
			// in the content generator's bar types, named as the module looks them up (size-steel)
			Assert.All(back, r => Assert.EndsWith(" B500-B500", model.Document.GetElement(r.GetTypeId()).Name));
		}

		[Fact]
		public void DefinitionReadsTheFootingAndRunsWithTheCallersSpacing()
		{
			CadModel model = CadModel.Load("models/footing-spread.txt");
			REXExtension extension = Start(model);
			IExtensionAPI2 api = (IExtensionAPI2)extension.GetAPI();
			IReinforcementFootingSpread definition = (IReinforcementFootingSpread)api.Reinforcement.Definition;

			// the caller hands the footing over and creates again: the definition shows the footing and its bars
			((ISelection)api).Objects = new List<object> { Footing(model) };
			extension.OnCreate();
			Assert.Equal(REX.API.Reinforcement.FootingSpread.SectionType.Rectangular, definition.Geometry.Type);
			Assert.Equal(REX.API.Reinforcement.FootingSpread.ColumnType.Rectangular, definition.Geometry.ColumnType);
			Assert.True(definition.Geometry.Thickness > 0);
			Assert.NotNull(definition.BottomBars.BarLongitudinal);

			extension.OnRun();
			int[] counts = Bars(model).Select(r => r.Quantity).OrderByDescending(n => n).ToArray();

			// again, with the bottom bars along the length twice as far apart: the module's bars are replaced, fewer
			extension.OnCreate();
			definition.BottomBars.SpaceLongitudinal *= 2;
			extension.OnRun();
			int[] wider = Bars(model).Select(r => r.Quantity).OrderByDescending(n => n).ToArray();
			Assert.Equal(counts.Length, wider.Length);
			Assert.True(wider.Sum() < counts.Sum());
		}

		[Fact]
		public void DrawInTheAnalysisHostReportsTheFootingsId()
		{
			RobotModel.Folder = "models";
			RobotModel robot = RobotModel.Load("models/footing-robot.txt");
			IDraw draw = ((IExtensionAPI2)StartInAnalysis(robot).GetAPI()).Draw;
			Drawn footing = new Drawn(new RobotOM.RobotProjectComponent { Data = robot.Application.CurrentConcreteFooting });

			string id = null;
			List<string> errors = draw.Draw(new List<object> { footing }, false, new REX.API.Reinforcement.ReinforcementSettings(), ref id);

			Assert.Empty(errors);
			Assert.Equal("12", id);
			Assert.NotEmpty(robot.Application.CurrentConcreteFooting.Reinforcement.Bars.Items);
		}

		[Fact]
		public void StirrupsOfARibbedGradeAreBentAsRibbedBars()
		{
			RobotModel.Folder = "models";
			RobotModel robot = RobotModel.Load("models/footing-robot.txt");
			REXExtension extension = StartInAnalysis(robot);
			string id = null;
			Assert.Empty(((IExtensionAPI2)extension.GetAPI()).Draw.Draw(new List<object> { new Drawn(new RobotOM.RobotProjectComponent { Data = robot.Application.CurrentConcreteFooting }) }, false, new REX.API.Reinforcement.ReinforcementSettings(), ref id));

			// B500 is ribbed in the sample's bar database: 4 d round the mandrel for an 8 mm stirrup, not a plain bar's 2.5 d
			REXData data = extension.GetData();
			object rnf = data.GetType().GetField("ParamRnf").GetValue(data);
			var stirrups = (List<REX.Common.Reinforcement.AREXRnfShapeStirrup>)rnf.GetType().GetProperty("Stirrups").GetValue(rnf);
			REX.Common.Reinforcement.RnfStirrup stirrup = stirrups[0].GetStirrup();
			Assert.Equal(4 * 0.008, stirrup.dblBend, 6);
		}

		[Fact]
		public void DrawInTheAnalysisHostOfNoFootingAfterOneReportsAnError()
		{
			RobotModel.Folder = "models";
			RobotModel robot = RobotModel.Load("models/footing-robot.txt");
			IDraw draw = ((IExtensionAPI2)StartInAnalysis(robot).GetAPI()).Draw;
			string id = null;
			Assert.Empty(draw.Draw(new List<object> { new Drawn(new RobotOM.RobotProjectComponent { Data = robot.Application.CurrentConcreteFooting }) }, false, new REX.API.Reinforcement.ReinforcementSettings(), ref id));

			// a selection that holds no footing: the footing of the call before is not drawn again
			List<string> errors = draw.Draw(new List<object> { new Drawn(new object()) }, false, new REX.API.Reinforcement.ReinforcementSettings(), ref id);

			Assert.NotEmpty(errors);
			Assert.Equal("", id);
		}
	}
}
