/*
 * Runs the column base module against sample projects through HostRun's AnalysisRun, in one of two
 * ways. One is a full run where a user action edits the pages and OK is pressed. The other is a
 * silent start followed by calls on the extension's factory, made by reflection because those
 * members are reached only by name. xUnit builds a fresh instance for each test and calls Dispose
 * afterwards, so HOSTRUN_PRESS is "ok" during every test, silent ones included, and is cleared
 * before the next one. Each test loads its own model, so edits made by one test never reach
 * another.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;
using REX.DSteelConnColumnB;
using RobotOM;
using Xunit;

namespace Modules.Tests.DSteelConnColumnB
{
	/// <summary>The column base in the analysis host: HostRun's analysis start on the sample projects, with
	/// the window's OK pressed (HOSTRUN_PRESS=ok), and the calls other tools make on the module.</summary>
	public class RobotColumnBaseTests : IDisposable
	{
		public RobotColumnBaseTests()
		{
			// Set before any run starts, because the press is read from the environment while the
			// window is shown.
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
		}

		public void Dispose()
		{
			// Clearing to null removes the variable, so later tests in the same process do not
			// press OK.
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
		}

		/// <summary>Runs the module on the project as HostRun's analysis start does; user acts on the pages
		/// before OK is pressed. Gives the open joint as written.</summary>
		private static RJointColumnBase Run(RobotModel model, Action<REXExtension> user, out string printed)
		{
			StringWriter output = new StringWriter();
			// The run must end in OK before the output is read; a failed run stops the test here
			// instead of on a later cast.
			Assert.Equal(REXResultType.OK, AnalysisRun.Run(model, new REX.DSteelConnColumnB.Application(), output, user));
			printed = output.ToString();
			// Connection -1 is read as the joint the run wrote. The cast throws
			// InvalidCastException if that connection is not a column base.
			return (RJointColumnBase)model.Application.Project.Connections.Get(-1);
		}

		private static T Find<T>(REXExtension extension, string page, string control) where T : Control
		{
			// Find with true searches nested child controls, and Single throws if the name matches
			// no control or more than one.
			return (T)extension.Layout.GetItem(page).Control.Controls.Find(control, true).Single();
		}

		[Theory]
		[InlineData("models/column-base-robot.txt", IRJointConnectionType.I_CT_COLUMN_BASE_FIXED)]
		[InlineData("models/column-base-robot-pinned.txt", IRJointConnectionType.I_CT_COLUMN_BASE_PINNED)]
		public void OkWritesTheOpenJointWithThePagesValues(string file, IRJointConnectionType type)
		{
			RobotModel model = RobotModel.Load(file);
			string printed;
			// Only the Foot page's length is typed (1.5); every other value asserted below comes
			// from the project through the pages unchanged.
			RJointColumnBase joint = Run(model, ext => Find<TextBox>(ext, "Foot", "LEditBox").Text = "1.5", out printed);

			Assert.Equal(type, joint.ConnectionType);
			// Compared to 9 decimal places, so tiny floating-point drift from unit conversion
			// still passes.
			Assert.Equal(1.5, joint.Foundation.Length, 9);
			Assert.Equal(0.8, joint.Foundation.Height, 9);
			Assert.Equal("M24", joint.Anchor.Bolts.DiameterName);
			Assert.Contains("set 1 Foundation.Length=1.5   # changed", printed);
			// The `as` gives null for the fixed sample, so each InlineData row takes exactly one
			// of the two branches.
			RJointPinnedColumnBase pinned = joint as RJointPinnedColumnBase;
			if (pinned != null)
			{
				// The angles that tie the column to the foot plate: length l, and a and e.
				Assert.Equal(IRJointFootPlateType.I_JFPT_ANGLE, pinned.FootPlate.Type);
				// Arrays are compared element by element with exact equality, with no precision
				// argument.
				Assert.Equal(new[] { 0.15, 0.04, 0.06 }, new[] { pinned.Square.Length, pinned.Square.Distance, pinned.Square.Spacing });
			}
			else
				Assert.Equal(0.0057, joint.Wedge.Thick, 9);
		}

		[Fact]
		public void CebChecksTickedOnTheCodePageReachTheHostUnderTheirFailureModes()
		{
			RobotModel model = RobotModel.Load("models/column-base-robot.txt");
			string printed;
			RJointColumnBase joint = Run(model, ext =>
			{
				// Unticking tension steel failure removes that mode from the joint's list, and
				// ticking the lever-arm box adds one.
				Find<CheckBox>(ext, "CodeParams", "tensionSteelFailureCheckBox").Checked = false;
				Find<CheckBox>(ext, "CodeParams", "shearWithLeverArmCheckBox").Checked = true;
			}, out printed);

			// Each enum value is kept only if the joint reports it turned on. Enum.GetValues
			// returns values in ascending order, so the expected array is in declaration order,
			// not in click order.
			IRJointColumnBaseCEBFailureType[] on = Enum.GetValues(typeof(IRJointColumnBaseCEBFailureType)).Cast<IRJointColumnBaseCEBFailureType>()
				.Where(joint.IsTurnedOnVerificationCEBFailure).ToArray();
			Assert.Equal(new[] { IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_CONCRETE_CONE, IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_LEVER_ARM,
				IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_CONCRETE_EDGE }, on);
		}

		[Fact]
		public void UnderSnipTheAnchorageListsMaterialsAndTheFactoryWritesTheChosenOne()
		{
			RobotModel model = RobotModel.Load("models/column-base-robot.txt");
			// The joint code is switched before the run so the Anchorage page is built with this
			// code's material list.
			model.Application.Project.Preferences.SetActiveCode(IRobotCodeType.I_CDT_JOINT, 508, "SNiP II-23-81");
			string printed;
			RJointColumnBase joint = Run(model, ext => Find<ComboBox>(ext, "Anchorage", "ClassMaterComboBox").SelectedItem = "S355", out printed);

			Assert.Equal("S355", joint.Anchor.Bolts.MaterialName);
			// The class name is asserted even though the user only chose the material.
			Assert.Equal("5.6", joint.Anchor.Bolts.ClassName);
		}

		private static object Call(object target, string method, params object[] args)
		{
			// GetMethod finds a public method by name. An overloaded name throws
			// AmbiguousMatchException, and errors thrown inside arrive wrapped in
			// TargetInvocationException.
			return target.GetType().GetMethod(method).Invoke(target, args);
		}

		private static object Get(object target, string property)
		{
			return target.GetType().GetProperty(property).GetValue(target);
		}

		/// <summary>Another tool starts the module silently, asks it for its API object and, through the
		/// analysis host's factory, makes a joint on the column, copies the open joint's parameters into it,
		/// then removes it; the host's refresh reads the open joint again.</summary>
		[Fact]
		public void OtherToolsMakeCopyAndRemoveJointsThroughTheFactory()
		{
			RobotModel model = RobotModel.Load("models/column-base-robot.txt");
			REX.DSteelConnColumnB.Application start = new REX.DSteelConnColumnB.Application();
			REXContext context;
			// The silent start opens the module without running the window, leaving the extension
			// and its factory available for direct calls.
			Assert.True(AnalysisRun.Start(model, start, REXControlMode.Silent, out context));
			REXExtension extension = start.ApplicationRef.GetExtension();
			RJointConnectionServer joints = model.Application.Project.Connections;

			REXCommand request = new REXCommand(REXCommandType.COM_MSG, "APIInterface");
			// The "APIInterface" message returns the extension itself as the API object.
			object api = extension.OnCommand(ref request);
			Assert.Same(extension, api);
			object factory = Get(api, "CurrentFactory");

			// The array is one argument, not expanded by params; the call gets (object[] {1},
			// true), and true asks for a new joint on that selection.
			Call(factory, "SetSelection", new object[] { 1 }, true);
			Assert.True((bool)Call(factory, "CreateConnectionOnSelection"));
			// Execute returns the number it wrote; the project already holds joint 1, so the new
			// one is 2.
			int made = (int)Call(factory, "Execute");
			Assert.Equal(2, made);
			RJointConnectionInfo info = joints.GetInfo(made);
			Assert.Equal(new object[] { IRJointConnectionType.I_CT_COLUMN_BASE_FIXED, IRJointConnectionDefType.I_JCDT_AUTO, 1 }, new object[] { info.Type, info.DefType, info.Node });

			// With false the selection names an existing joint, here the open one (1), to read.
			Call(factory, "SetSelection", new object[] { 1 }, false);
			Assert.True((bool)Call(factory, "ReadConnectionFromSelection"));
			Data copied = (Data)Call(factory, "GetConnectionData");
			Assert.Equal(0.5, copied.Plates.Down.length, 9);
			// The copied data is applied to joint 2: it is selected and read first, then
			// overwritten by SetConnectionData, then written by Execute.
			Call(factory, "SetSelection", new object[] { made }, false);
			Assert.True((bool)Call(factory, "ReadConnectionFromSelection"));
			Assert.True((bool)Call(factory, "SetConnectionData", copied));
			Assert.Equal(made, Call(factory, "Execute"));
			RJointFixedColumnBase copy = (RJointFixedColumnBase)joints.Get(made);
			// The copy carries joint 1's foot plate (0.5 × 0.45 × 0.03) and foundation length, not
			// default values.
			Assert.Equal(new[] { 0.5, 0.45, 0.03 }, new[] { copy.FootPlate.Length, copy.FootPlate.Width, copy.FootPlate.Thick });
			Assert.Equal(1.2, copy.Foundation.Length, 9);

			// Removes the joint last selected, which is joint 2.
			Call(factory, "RemoveConnection");
			Assert.Null(joints.GetInfo(made));
			// GetAllNumbers is indexed from 1, hence Range(1, Count); the remaining list must be
			// exactly {1}.
			Assert.Equal(new[] { 1 }, Enumerable.Range(1, joints.GetAllNumbers().Count).Select(joints.GetAllNumbers().Get));

			// The host's joint 1 is changed and written back, then UpdateParams makes the
			// extension read it again; its data must show the new thickness 0.04.
			RJointFixedColumnBase open = (RJointFixedColumnBase)joints.Get(1);
			open.FootPlate.Thick = 0.04;
			joints.Current = 1;
			open.SetToRobot(joints.GetInfo(1));
			REXCommand refresh = new REXCommand(REXCommandType.I_RCT_INTERFACE, "RASS:UpdateParams");
			extension.OnCommand(ref refresh);
			Assert.Equal(0.04, ((Data)Get(extension, "ThisData")).Plates.Down.thick, 9);
		}

		[Fact]
		public void AReloadOnAJointOfAnotherTypeKeepsWritingTheColumnBaseToItsOwnJoint()
		{
			RobotModel model = RobotModel.Load("models/column-base-robot.txt");
			REX.DSteelConnColumnB.Application start = new REX.DSteelConnColumnB.Application();
			REXContext context;
			Assert.True(AnalysisRun.Start(model, start, REXControlMode.Silent, out context));
			object factory = Get(start.ApplicationRef.GetExtension(), "CurrentFactory");
			// The host opens another joint (a tie, number 2) and asks the column base to reload.
			RJointConnectionInfo tie = model.Application.Project.Connections.CreateInfo();
			((RJointConnection)model.Application.Project.Connections.Create(IRJointConnectionType.I_JCT_TIE)).SetToRobot(tie);
			// Reload returns false when the host's new joint is a tie. Execute below must still
			// write joint 1, and the tie must stay a tie.
			Assert.False((bool)Call(factory, "Reload"));

			Assert.Equal(1, Call(factory, "Execute"));
			Assert.IsType<RJointTie>(model.Application.Project.Connections.Get(tie.Number));
		}

		[Fact]
		public void TheDataAToolStoresWithAJointComesBackWhenTheJointIsOpenedAgain()
		{
			RobotModel model = RobotModel.Load("models/column-base-robot.txt");
			REX.DSteelConnColumnB.Application first = new REX.DSteelConnColumnB.Application();
			REXContext context;
			Assert.True(AnalysisRun.Start(model, first, REXControlMode.Silent, out context));
			REXExtension extension = first.ApplicationRef.GetExtension();
			((Data)Get(extension, "ThisData")).Anchors.Washer.materialName = "S355";
			// Execute stores the extension's data with the joint, including the washer material
			// set just above.
			Call(Get(extension, "CurrentFactory"), "Execute");

			// The washer's material is not a value of the host's joint: it comes back from the
			// extension's data stored in the project (ExtParams, by the joint's unique id).
			REX.DSteelConnColumnB.Application second = new REX.DSteelConnColumnB.Application();
			// The second start uses the same model object, so it sees what the first one stored.
			Assert.True(AnalysisRun.Start(model, second, REXControlMode.Silent, out context));
			Assert.Equal("S355", ((Data)Get(second.ApplicationRef.GetExtension(), "ThisData")).Anchors.Washer.materialName);
		}

		[Fact]
		public void AJointOfAnotherTypeStopsTheStartWithTheModulesMessage()
		{
			System.Collections.Generic.List<string> messages;
			// The shared helper starts the module on a project whose joint is of another type; the
			// start must fail and report the module's message.
			Assert.False(Modules.Tests.Common.Robot.OtherJointStart.Start(new REX.DSteelConnColumnB.Application(), out messages));
			Assert.Contains(messages, m => m.Contains("Select a connection type"));
		}
	}
}
