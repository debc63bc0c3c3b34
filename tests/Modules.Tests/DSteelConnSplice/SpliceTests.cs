/*
 * Tests the splice module on a fresh copy of splice-robot.txt for each test, since xUnit makes a
 * new instance, and so a new model, per test. Start builds the analysis host's context by hand,
 * runs Application.Create in it, and can optionally press a button by showing the window with
 * HOSTRUN_PRESS set. Tests either edit the pages and press OK, or drive the factory by reflection
 * through Call. Call unwraps TargetInvocationException so the module's own exceptions reach xUnit.
 * Several tests first edit joint 1 in the host and write it back with SetToRobot, so the module
 * reads the edited joint when it starts.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;
using REX.DSteelConnSplice;
using RobotOM;
using Xunit;

namespace Modules.Tests.DSteelConnSplice
{
	/// <summary>The splice started in the analysis host on the sample project (a beam of two IPE 300 bars
	/// spliced at node 2, joint 1 open), as HostRun's analysis start runs it: Application.Create in the
	/// analysis host's context, then the window's buttons or the calls other tools make on the factory.</summary>
	public class SpliceTests
	{
		/// <summary>
		/// The path is built from the base directory, so the sample is found whatever the working
		/// directory is.
		/// </summary>
		private readonly RobotModel model = RobotModel.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "splice-robot.txt"));

		private REXExtension Start(string press = null)
		{
			// The context is filled with the product type, metric units and the host application
			// before the engine is loaded and Create receives it.
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Objects["RobotApplication"] = model.Application;
			new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			REX.DSteelConnSplice.Application start = new REX.DSteelConnSplice.Application();
			// Create must succeed before any window is shown or factory member is called.
			Assert.True(start.Create(ref context));
			// Without a press the window is never shown; the extension is returned straight after
			// Create.
			if (press != null)
			{
				Environment.SetEnvironmentVariable("HOSTRUN_PRESS", press);
				// The finally clears the variable even if Show throws, so later starts in the same
				// process are not pressed.
				try { start.Show(); }
				finally { Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null); }
				// The result is checked only after a press; a start without one has no window
				// result.
				Assert.Equal(REXResultType.OK, context.Extension.Result);
			}
			return start.ApplicationRef.GetExtension();
		}

		private static object Factory(REXExtension extension)
		{
			return extension.GetType().GetProperty("CurrentFactory").GetValue(extension);
		}

		private static object Call(object target, string method, params object[] args)
		{
			// Unwrapping TargetInvocationException means a failing call reports the module's own
			// exception type rather than the reflection wrapper.
			try { return target.GetType().GetMethod(method).Invoke(target, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		private RJointSplice Joint(int number)
		{
			return (RJointSplice)model.Application.Project.Connections.Get(number);
		}

		private static T Find<T>(REXExtension extension, string page, string name) where T : Control
		{
			// Unlike Single, [0] takes the first match; a missing name throws
			// IndexOutOfRangeException.
			return (T)extension.Layout.GetItem(page).Control.Controls.Find(name, true)[0];
		}

		[Fact]
		public void EditingTheOpenSpliceWritesThePagesBackToTheJoint()
		{
			REXExtension extension = Start();
			// GetData here gives what the module read from joint 1, with no page edited yet.
			Data data = (Data)extension.GetData();
			Assert.Equal(Data.GeneralParams.SubType.beam2beam, data.General.subType);
			Assert.True(data.General.isFromStructure);
			Assert.Equal("IPE 300", data.PrimaryBar.Section.name);
			Assert.Equal(0.3, data.PrimaryBar.Section.Dimens.h, 6);
			Assert.True(data.Plates[(int)Data.PlateParams.PlateType.Web].exist);
			// The bolt set at index 1 offers three diameters, and M16 is selected, that is 0.016
			// m.
			Assert.Equal(new[] { "M16", "M20", "M24" }, data.Bolts[1].diam);
			Assert.Equal("M16", data.Bolts[1].diam_selected);
			Assert.Equal(0.016, data.Bolts[1].diameter, 6);
			// Page visibility follows the joint as loaded: L6 is shown and L9 is hidden.
			Assert.True(extension.Layout.GetItem("L6").Visible);
			Assert.False(extension.Layout.GetItem("L9").Visible);

			// The user asks for the same bolts everywhere and welds the web's plate to the left bar.
			Find<CheckBox>(extension, "L2", "theSameSettingsForAllBoltsCheckBox").Checked = true;
			ComboBox secondaryWeb = Find<ComboBox>(extension, "L1", "secondaryWebJointTypeComboBox");
			// Symmetry is turned off before the secondary web is set to Welded; the asserts expect
			// only the secondary web welded and the primary web still bolted.
			Find<CheckBox>(extension, "L1", "symmetricalCheckBox").Checked = false;
			secondaryWeb.SelectedIndex = secondaryWeb.Items.IndexOf("Welded");
			// OK is pressed through the extension's own Show, which writes the pages back to joint
			// 1.
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
			try { extension.Show(); }
			finally { Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null); }

			RJointSplice joint = Joint(1);
			Assert.Equal(1, joint.TheSameSettingsForAllBolts);
			Assert.Equal(0, joint.Symmetrical);
			Assert.Equal(IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED, joint[IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_SECONDARY]);
			Assert.Equal(IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED, joint[IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_PRIMARY]);
			Assert.Equal(0.25, joint.PlateWeb.Length, 6);
			// The same bolts everywhere: the web's M16 goes to the flanges' bolts too.
			Assert.Equal("M16", joint.BoltsUpperFlangePrimary.DiameterName);
			Assert.Equal("M16", joint.BoltsLowerFlangeSecondary.DiameterName);
			// Writing back leaves joint 1 as the current connection.
			Assert.Equal(1, model.Application.Project.Connections.Current);
		}

		[Fact]
		public void TheWebAndFlangeWeldFlagsKeepTheirOwnMeaning()
		{
			// The web and flange flags are given opposite values, so a swap between them anywhere
			// along the read or write path would fail the asserts.
			RJointSplice edited = Joint(1);
			edited.TheSameThicknessForWebWelds = 1;
			edited.TheSameThicknessForFlangeWelds = 0;
			edited.SetToRobot(model.Application.Project.Connections.GetInfo(1));

			REXExtension extension = Start();
			Data data = (Data)extension.GetData();
			Assert.True(data.General.theSameThicknessForWebWelds);
			Assert.False(data.General.theSameThicknessForFlangeWelds);
			Assert.True(Find<CheckBox>(extension, "L2", "awCheckBox").Checked);
			Assert.False(Find<CheckBox>(extension, "L2", "afCheckBox").Checked);

			// Flags written back land on the same fields.
			data.General.theSameThicknessForWebWelds = false;
			data.General.theSameThicknessForFlangeWelds = true;
			// Execute returns the written joint's number, 1.
			Assert.Equal(1, Call(Factory(extension), "Execute"));
			Assert.Equal(0, Joint(1).TheSameThicknessForWebWelds);
			Assert.Equal(1, Joint(1).TheSameThicknessForFlangeWelds);
		}

		[Fact]
		public void ASpliceOnTwoSelectedBarsIsANewJointOnTheirSharedNode()
		{
			object factory = Factory(Start());

			// True asks for a new joint on bars 1 and 2, which meet at node 2.
			Call(factory, "SetSelection", new object[] { 1, 2 }, true);
			Assert.Equal(new object[] { 1, 2 }, (object[])Call(factory, "GetConnectionElements"));
			Assert.True((bool)Call(factory, "CreateConnectionOnSelection"));
			// The new splice gets number 2, and joint 1 is kept, as the last assert checks.
			Assert.Equal(2, Call(factory, "Execute"));

			RJointConnectionInfo info = model.Application.Project.Connections.GetInfo(2);
			Assert.Equal(IRJointConnectionType.I_JCT_SPLICE, info.Type);
			Assert.Equal("Splice", info.Name);
			Assert.Equal(2, info.Node);
			RJointSplice joint = Joint(2);
			Assert.Equal(IRJointSpliceType.I_JST_SPLICE_B2B, joint.SubType);
			// Bar 1, the first selected, becomes the primary profile.
			Assert.Equal(1, joint.PrimaryProfile.BarNumber);
			Assert.Equal("IPE 300", joint.SecondaryProfile.Section);
			Assert.NotNull(Joint(1));
		}

		[Fact]
		public void BarsWithNoSharedNodeMakeAColumnSplice()
		{
			RobotStructure structure = model.Application.Project.Structure;
			// Bar 3 runs from (0,2,0) to (0,2,3) and shares no node with bar 1.
			structure.Nodes.Add(new RobotNode { Number = 4, X = 0, Y = 2, Z = 0 });
			structure.Nodes.Add(new RobotNode { Number = 5, X = 0, Y = 2, Z = 3 });
			structure.Bars.Add(new RobotBar { Number = 3, StartNode = 4, EndNode = 5 });
			object factory = Factory(Start());

			Call(factory, "SetSelection", new object[] { 3, 1 }, true);
			Assert.True((bool)Call(factory, "CreateConnectionOnSelection"));
			// JointSplice is read by reflection to see the subtype chosen before any Execute.
			Assert.Equal(IRJointSpliceType.I_JST_SPLICE_C2C, ((RJointSplice)factory.GetType().GetProperty("JointSplice").GetValue(factory)).SubType);
		}

		[Fact]
		public void AJointByNumberIsReadWrittenWithOtherDataAndRemoved()
		{
			object factory = Factory(Start());
			// Current is set to 0, so joint 1 is reached only through the selection below.
			model.Application.Project.Connections.Current = 0;

			Call(factory, "SetSelection", new object[] { 1 }, false);
			Assert.True((bool)Call(factory, "ReadConnectionFromSelection"));
			Data read = (Data)Call(factory, "GetConnectionData");
			Assert.Equal(0.012, read.Plates[(int)Data.PlateParams.PlateType.UpperFlangeExternal].thick, 6);

			read.Plates[(int)Data.PlateParams.PlateType.UpperFlangeExternal].thick = 0.015;
			read.Bolts[3].rows = 3;
			Assert.True((bool)Call(factory, "SetConnectionData", read));
			// A value that is not Data is refused with false, and the data set just before stays
			// in place.
			Assert.False((bool)Call(factory, "SetConnectionData", "not data"));
			Assert.Equal(1, Call(factory, "Execute"));
			Assert.Equal(0.015, Joint(1).PlateUpperFlangeExternal.Thick, 6);
			// Bolt set 3 writes to the upper flange's primary bolts, so this checks that index's
			// mapping.
			Assert.Equal(3, Joint(1).BoltsUpperFlangePrimary.Rows);

			Call(factory, "RemoveConnection");
			Assert.Null(model.Application.Project.Connections.GetInfo(1));
		}

		/// <summary>
		/// The page is read straight after Start with nothing edited; the thickness is shown in
		/// millimetres with one decimal.
		/// </summary>
		[Fact]
		public void WebPlatesShowTheProjectsSectionDimensions()
		{
			// The web plate is 8 mm thick; the project shows section dimensions in mm.
			Assert.Equal("8.0", Find<Control>(Start(), "L3", "thicknessEditBox").Text);
		}

		[Fact]
		public void AColumnSplicesFlangesKeepTheirJointTypeBesideAWeldedWeb()
		{
			RJointSplice edited = Joint(1);
			edited.SubType = IRJointSpliceType.I_JST_SPLICE_C2C;
			edited.JointWebPrimary = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
			edited.JointWebSecondary = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
			edited.SetToRobot(model.Application.Project.Connections.GetInfo(1));
			// Start("ok") presses OK and writes the pages straight back; the flanges' joints must
			// stay bolted even though both web joints are welded.
			Start("ok");
			Assert.Equal(IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED, Joint(1).JointUpperFlangePrimary);
			Assert.Equal(IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED, Joint(1).JointLowerFlangeSecondary);
		}

		[Fact]
		public void ASymmetricColumnSpliceKeepsItsWebAndInternalFlangePlates()
		{
			// A web plate and the inner plates of both flanges, the same on both sides.
			RJointSplice edited = Joint(1);
			edited.SubType = IRJointSpliceType.I_JST_SPLICE_C2C;
			edited.PlateUpperFlangeInternal.Exist = 1;
			edited.PlateLowerFlangeInternal.Exist = 1;
			edited.PlateUpperFlangeExternal.Exist = 0;
			edited.PlateLowerFlangeExternal.Exist = 0;
			edited.SetToRobot(model.Application.Project.Connections.GetInfo(1));
			// The joint keeps its symmetry flag and exactly the web plate and both internal flange
			// plates after a round trip through the pages.
			Start("ok");
			RJointSplice joint = Joint(1);
			Assert.Equal(1, joint.Symmetrical);
			Assert.Equal(1, joint.PlateWeb.Exist);
			Assert.Equal(1, joint.PlateUpperFlangeInternal.Exist);
			Assert.Equal(1, joint.PlateLowerFlangeInternal.Exist);
			Assert.Equal(0, joint.PlateUpperFlangeExternal.Exist);
			Assert.Equal(0, joint.PlateLowerFlangeExternal.Exist);
		}

		[Fact]
		public void EachFlangesWeldBoxesFollowThatFlangesPlates()
		{
			// Plates on the web, both faces of the upper flange and the inner face of the lower one.
			RJointSplice edited = Joint(1);
			// Symmetry is off and all four flange joints are welded, with only the lower flange's
			// external plate removed.
			edited.Symmetrical = 0;
			edited.PlateUpperFlangeInternal.Exist = 1;
			edited.PlateLowerFlangeInternal.Exist = 1;
			edited.PlateLowerFlangeExternal.Exist = 0;
			edited.JointUpperFlangePrimary = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
			edited.JointUpperFlangeSecondary = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
			edited.JointLowerFlangePrimary = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
			edited.JointLowerFlangeSecondary = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
			edited.SetToRobot(model.Application.Project.Connections.GetInfo(1));
			REXExtension extension = Start();
			Control welds = extension.Layout.GetItem("L9").Control;
			Assert.True(extension.Layout.GetItem("L9").Visible);

			// The private handler is called by reflection so it sets the boxes' Enabled states as
			// it would when the page is shown.
			welds.GetType().GetMethod("UserControlWelds_VisibleChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(welds, new object[] { welds, EventArgs.Empty });

			// On both sides only the afde box is disabled; the other three stay enabled.
			foreach (string side in new[] { "Primary", "Secondary" })
			{
				Assert.True(Find<Control>(extension, "L9", "afue" + side + "BarEditBox").Enabled);
				Assert.True(Find<Control>(extension, "L9", "afui" + side + "BarEditBox").Enabled);
				Assert.False(Find<Control>(extension, "L9", "afde" + side + "BarEditBox").Enabled);
				Assert.True(Find<Control>(extension, "L9", "afdi" + side + "BarEditBox").Enabled);
			}
		}

		[Fact]
		public void ExecuteAfterResetWritesNothingAndGivesNoNumber()
		{
			object factory = Factory(Start());
			// After Reset, Execute writes nothing and returns null instead of a joint number.
			Call(factory, "Reset");
			Assert.Null(Call(factory, "Execute"));
		}

		[Fact]
		public void AReloadOnAJointOfAnotherTypeKeepsWritingTheSpliceToItsOwnJoint()
		{
			object factory = Factory(Start());
			// The host opens another joint (a tie, number 2) and asks the splice to reload.
			RJointConnectionInfo tie = model.Application.Project.Connections.CreateInfo();
			((RJointConnection)model.Application.Project.Connections.Create(IRJointConnectionType.I_JCT_TIE)).SetToRobot(tie);
			// Reload returns false when the host opens a tie. Execute still writes joint 1, and
			// the tie is not turned into a splice.
			Assert.False((bool)Call(factory, "Reload"));

			Assert.Equal(1, Call(factory, "Execute"));
			Assert.IsNotType<RJointSplice>(model.Application.Project.Connections.Get(tie.Number));
		}

		[Fact]
		public void AJointOfAnotherTypeStopsTheStartWithTheModulesMessage()
		{
			System.Collections.Generic.List<string> messages;
			// The shared helper starts the module on a joint of another type; the start fails and
			// the messages must include the splice module's own text.
			Assert.False(Modules.Tests.Common.Robot.OtherJointStart.Start(new REX.DSteelConnSplice.Application(), out messages));
			Assert.Contains(messages, m => m.Contains("not a splice"));
		}
	}
}
