/*
 * Tests the tie-joint module as the analysis host starts it. The constructor loads the sample
 * model, builds a run-time, metric context around the model's host application and starts the
 * module, keeping its extension. Tests then reach the module's data, pages and factory by
 * reflection: Get walks a dotted path, Set writes a field at the end of one, and Call invokes a
 * public factory method. Tests that press OK load their own model copy and go through
 * AnalysisRun.Run with HOSTRUN_PRESS set to "ok". They reset that variable in finally so it does
 * not leak into other tests.
 */
using System;
using System.Reflection;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;
using RobotOM;
using Xunit;

namespace Modules.Tests.DSteelConnTie
{
	/// <summary>The tie joint (DSteelConnTie) in the analysis host, started on the sample project
	/// models/tie-robot.txt (two box bars, tie joint 1 open) as HostRun's analysis start does.</summary>
	public class TieTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts on a freshly loaded
		/// model and extension.
		/// </summary>
		private readonly RobotModel model;
		private readonly REXExtension extension;

		public TieTests()
		{
			model = RobotModel.Load("models/tie-robot.txt");
			REXContext context = Context(model);
			REX.DSteelConnTie.Application start = new REX.DSteelConnTie.Application();
			// Create returns false when the start fails, as it does for a joint of another type;
			// asserting here stops the test before it uses a missing extension.
			Assert.True(start.Create(ref context));
			extension = start.ApplicationRef.GetExtension();
		}

		/// <summary>
		/// Sets run-time mode, metric units and Robot as the product, and hands the model's
		/// application object over as "RobotApplication". The engine is loaded into the context
		/// only after these settings.
		/// </summary>
		private static REXContext Context(RobotModel model)
		{
			REXContext context = new REXContext();
			context.Control.Mode = REXMode.RT;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			return context;
		}

		/// <summary>
		/// The cast throws InvalidCastException when the numbered joint is not a tie.
		/// </summary>
		private RJointTie HostJoint(int number) { return (RJointTie)model.Application.Project.Connections.Get(number); }

		/// <summary>
		/// Reads GetData() afresh on each use, so a test sees the data object as it is after a
		/// reload or a command.
		/// </summary>
		private object Data { get { return extension.GetData(); } }

		/// <summary>
		/// Read by reflection from the extension's runtime type on every use, never cached.
		/// </summary>
		private object Factory { get { return extension.GetType().GetProperty("CurrentFactory").GetValue(extension); } }

		private object Call(string method, params object[] args)
		{
			// Looks the method up by name alone, so the arguments must match its parameters; a
			// void method gives null.
			return Factory.GetType().GetMethod(method).Invoke(Factory, args);
		}

		/// <summary>The value at "Part.field" of the module's (internal) objects.</summary>
		private static object Get(object owner, string path)
		{
			// For each segment, a public field is tried first, then a property. For example,
			// "PrimaryBar.Section.Dimens.h" takes four steps from the data object. A name that is
			// neither ends in a NullReferenceException.
			foreach (string name in path.Split('.'))
			{
				FieldInfo field = owner.GetType().GetField(name);
				owner = field != null ? field.GetValue(owner) : owner.GetType().GetProperty(name).GetValue(owner);
			}
			return owner;
		}

		private static void Set(object owner, string path, object value)
		{
			// For "Plates.length", dot is 6: Get resolves "Plates" and the field "length" is
			// written. With no dot, dot is -1, the owner stays as given and Substring(0) is the
			// whole name. Only fields can be set, and the value must already have the field's
			// type.
			int dot = path.LastIndexOf('.');
			if (dot > 0)
				owner = Get(owner, path.Substring(0, dot));
			owner.GetType().GetField(path.Substring(dot + 1)).SetValue(owner, value);
		}

		[Fact]
		public void OpenReadsTheHostsJointIntoTheData()
		{
			// Values come from joint 1 of the sample model, with lengths in metres. The bolt index
			// 1 points at "M20", which matches the 0.02 m diameter.
			Assert.Equal(REX.Common.Steel.Connections.JointCodeNumber.EN1993_1_8, (REX.Common.Steel.Connections.JointCodeNumber)Get(Data, "code"));
			Assert.Equal(true, Get(Data, "Geometry.isFromStructure"));
			Assert.Equal(0.2, (double)Get(Data, "PrimaryBar.Section.Dimens.h"), 9);
			Assert.Equal(0.1, (double)Get(Data, "SecondaryBar.Section.Dimens.b"), 9);
			Assert.Equal("Vertical", Get(Data, "Stiffeners.type").ToString());
			Assert.Equal(0.15, (double)Get(Data, "Stiffeners.length"), 9);
			Assert.Equal(0.02, (double)Get(Data, "Plates.thick"), 9);
			Assert.Equal(new[] { "M16", "M20", "M24" }, (string[])Get(Data, "Bolts.diam"));
			Assert.Equal(1, Get(Data, "Bolts.diam_idx"));
			Assert.Equal(2, Get(Data, "Bolts.cls_idx"));
			Assert.Equal(0.02, (double)Get(Data, "Bolts.diameter"), 9);
			Assert.Equal(0.006, (double)Get(Data, "Welds.a_w"), 9);
			Assert.Equal(new[] { "S235", "S355" }, (string[])Get(Data, "availableMaterials"));
		}

		[Fact]
		public void OkWritesThePagesBackToTheHostsJoint()
		{
			// The earlier value is kept so finally can put it back.
			string press = Environment.GetEnvironmentVariable("HOSTRUN_PRESS");
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
			try
			{
				// A separate copy keeps the pages' changes off the model the constructor loaded.
				RobotModel run = RobotModel.Load("models/tie-robot.txt");
				// The user types a 25 mm plate thickness on the plates page, then presses OK.
				Assert.Equal(REXResultType.OK, AnalysisRun.Run(run, new REX.DSteelConnTie.Application(), new System.IO.StringWriter(), ext =>
				{
					// The callback runs on the started extension before the press; the edit box is
					// a private field of the plates page.
					object page = Get(ext, "ControlPlates");
					((System.Windows.Forms.Control)page.GetType().GetField("thicknessEditBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Text = "25";
				}));
				// The typed 25 mm arrives as 0.025 m, and the other values still match the sample
				// joint.
				RJointTie joint = (RJointTie)run.Application.Project.Connections.Get(1);
				Assert.Equal(0.025, joint.Plates.Thick, 9);
				Assert.Equal(0.4, joint.Plates.Width, 9);
				Assert.Equal(IRJointTieStiffenersType.I_JTST_STIFFENERS_VERTICAL, joint.Stiffeners.Type);
				Assert.Equal("M20", joint.Connectors.Bolts.DiameterName);
				Assert.Equal("8.8", joint.Connectors.Bolts.ClassName);
				Assert.Equal(0.006, joint.Connectors.Welds.a_w, 9);
				Assert.Equal(1, run.Application.Project.Connections.Current);
			}
			finally
			{
				Environment.SetEnvironmentVariable("HOSTRUN_PRESS", press);
			}
		}

		[Fact]
		public void AnEdgeBoltPatternStaysEdgeOnOk()
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
			try
			{
				RobotModel run = RobotModel.Load("models/tie-robot.txt");
				RJointTie joint = (RJointTie)run.Application.Project.Connections.Get(1);
				// The change is written back with SetToRobot before the run, so the module opens
				// on an edge pattern.
				joint.Connectors.Bolts.Arrangement = IRJointTieBoltsArrangementType.I_JTBAT_BOLTS_ARRANGEMENT_EDGE;
				joint.SetToRobot(run.Application.Project.Connections.GetInfo(1));
				AnalysisRun.Run(run, new REX.DSteelConnTie.Application(), new System.IO.StringWriter());
				Assert.Equal(IRJointTieBoltsArrangementType.I_JTBAT_BOLTS_ARRANGEMENT_EDGE, ((RJointTie)run.Application.Project.Connections.Get(1)).Connectors.Bolts.Arrangement);
			}
			finally
			{
				Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			}
		}

		[Fact]
		public void TheConnectorsPageFollowsTheGeometryPagesStiffeners()
		{
			// The joint has vertical stiffeners: showing the connectors page leaves their weld open.
			object page = Get(extension, "ControlConnectors");
			// The handler is called directly, with the page as sender and no form shown.
			page.GetType().GetMethod("UserControlConnectors_VisibleChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { page, EventArgs.Empty });
			Assert.True(((System.Windows.Forms.Control)page.GetType().GetField("asEditBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Enabled);
		}

		[Fact]
		public void ApiExecutesCreatesOnSelectionAndRemoves()
		{
			// Execute writes the data to the host and answers with the joint number it wrote.
			Set(Data, "Plates.length", 0.35);
			Assert.Equal(1, Call("Execute"));
			Assert.Equal(0.35, HostJoint(1).Plates.Length, 9);

			// A new tie on bars 1 and 2, written as joint 2 and read back from the host.
			Call("SetSelection", new object[] { 1, 2 }, true);
			Assert.Equal(true, Call("CreateConnectionOnSelection"));
			// The new tie gets number 2, read back from the host's joint list.
			Assert.Equal(2, Call("Execute"));
			RJointConnectionInfo info = model.Application.Project.Connections.GetInfo(2);
			Assert.Equal(IRJointConnectionType.I_JCT_TIE, info.Type);
			Assert.Equal("Tie", info.Name);
			Assert.Equal(2, info.Node);
			Assert.Equal(new object[] { 1, 2 }, (object[])Call("GetConnectionElements"));

			// Only joint 2 is removed, and GetInfo gives null for the removed number.
			Call("RemoveConnection");
			Assert.Null(model.Application.Project.Connections.GetInfo(2));
			Assert.NotNull(model.Application.Project.Connections.GetInfo(1));
		}

		[Fact]
		public void HostNoticesReloadTheJointAndMaterials()
		{
			RJointTie joint = HostJoint(1);
			joint.Plates.Thick = 0.03;
			// The change goes to the host only, so the data still holds the old thickness until
			// the refresh command reloads it.
			joint.SetToRobot(model.Application.Project.Connections.GetInfo(1));

			REXCommand refresh = new REXCommand(REXCommandType.CMD_CONTROL_EVENT, "RASS:Refresh");
			Assert.Equal(false, extension.OnCommand(ref refresh));
			Assert.Equal(0.03, (double)Get(Data, "Plates.thick"), 9);

			// A new steel material label; MaterialsChanged must add it to the data's material
			// list.
			IRobotLabel steel = model.Application.Project.Structure.Labels.Create(IRobotLabelType.I_LT_BAR_MATERIAL, "S460");
			((RobotMaterialData)steel.Data).Type = IRobotMaterialType.I_MT_STEEL;
			model.Application.Project.Structure.Labels.Store(steel);
			REXCommand materials = new REXCommand(REXCommandType.CMD_CONTROL_EVENT, "RASS:MaterialsChanged");
			extension.OnCommand(ref materials);
			Assert.Contains("S460", (string[])Get(Data, "availableMaterials"));

			// The analysis host asks whether the module has a window: only when run to create or modify.
			REXCommand ui = new REXCommand(REXCommandType.CMD_UI_EVENT, "UserInterface");
			// The context as built leaves the module without a window; setting RunContext to
			// "ASDModify" turns the answer to true.
			Assert.Equal(false, extension.OnCommand(ref ui));
			extension.ExtensionContext.Control.RunContext = "ASDModify";
			Assert.Equal(true, extension.OnCommand(ref ui));
		}

		[Fact]
		public void AReloadOnAJointOfAnotherTypeKeepsWritingTheTieToItsOwnJoint()
		{
			// The host opens another joint (a splice, number 2) and asks the tie to reload.
			RJointConnectionInfo splice = model.Application.Project.Connections.CreateInfo();
			((RJointConnection)model.Application.Project.Connections.Create(IRJointConnectionType.I_JCT_SPLICE)).SetToRobot(splice);
			// Reload answers false on the splice, yet Execute still writes the tie to joint 1 and
			// leaves the splice as it was.
			Assert.Equal(false, Call("Reload"));

			Assert.Equal(1, Call("Execute"));
			Assert.IsNotType<RJointTie>(model.Application.Project.Connections.Get(splice.Number));
		}

		[Fact]
		public void GeometryPageShowsEachBarsWidthInItsOwnGroup()
		{
			object page = Get(extension, "ControlGeom");
			Func<string, System.Windows.Forms.Control> control = name =>
				(System.Windows.Forms.Control)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
			Assert.Same(control("primaryBarGroup"), control("b1EditBox").Parent);
			Assert.Same(control("secondaryBarGroup"), control("b2EditBox").Parent);
			// The data value behind b1 is the base value in metres, 0.1.
			Assert.Equal(0.1, extension.DFM.GetDataBase((REX.Controls.Forms.REXEditBox)control("b1EditBox")), 9);
		}

		[Fact]
		public void AJointOfAnotherTypeStopsTheStartWithTheModulesMessage()
		{
			System.Collections.Generic.List<string> messages;
			// Starts the module on a joint of another type; Start gives false and passes out the
			// messages shown.
			Assert.False(Modules.Tests.Common.Robot.OtherJointStart.Start(new REX.DSteelConnTie.Application(), out messages));
			Assert.Contains(messages, m => m.Contains("not a tie joint"));
		}

		[Fact]
		public void PagesShowTheProjectsUnits()
		{
			// The plate is 20 mm thick; the project shows section dimensions in cm.
			RobotModel inCm = RobotModel.Load("models/tie-robot.txt");
			// Section dimensions in cm with precision 2, so the 0.02 m plate should read "2.00".
			inCm.Application.Project.Preferences.Units.Set(new RobotUnitData { Type = IRobotUnitType.I_UT_SECTION_DIMENSION, Name = "cm", Precision = 2 });
			REXContext context = Context(inCm);
			REX.DSteelConnTie.Application start = new REX.DSteelConnTie.Application();
			Assert.True(start.Create(ref context));
			object page = Get(start.ApplicationRef.GetExtension(), "ControlPlates");
			System.Windows.Forms.Control thickness = (System.Windows.Forms.Control)page.GetType().GetField("thicknessEditBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
			Assert.Equal("2.00", thickness.Text);
		}

		[Fact]
		public void TheWindowsPlaceIsKeptInTheProjectForTheNextStart()
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
			try
			{
				RobotModel project = RobotModel.Load("models/tie-robot.txt");
				System.IO.StringWriter printed = new System.IO.StringWriter();
				// Moves the window to (300, 200) before OK; the printed output carries the stored
				// location entry.
				AnalysisRun.Run(project, new REX.DSteelConnTie.Application(), printed, ext => ext.GetForm().Location = new System.Drawing.Point(300, 200));
				Assert.Contains("location-rasspropdialog\" LocationX=300", printed.ToString());

				// A second start on the same project must restore that location.
				REXContext context = Context(project);
				REX.DSteelConnTie.Application next = new REX.DSteelConnTie.Application();
				Assert.True(next.Create(ref context));
				Assert.Equal(new System.Drawing.Point(300, 200), next.ApplicationRef.GetExtension().GetForm().Location);
			}
			finally
			{
				Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			}
		}
	}
}
