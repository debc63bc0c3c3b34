/*
 * Tests that start the tube-truss extension on a K-joint model after setting the active
 * steel-connection code. They then check how its pages react to each other and what OnSetData
 * followed by OnRun writes to connection 1. Start stores the extension in a field that the helpers
 * and assertions share. Field and Invoke reach private controls and event handlers by reflection,
 * and Gap turns a face distance into the expected diagonal gap. RunOn goes instead through
 * HostRun's full AnalysisRun on a different model, to check the error path.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;
using REX.Controls.Forms;
using REX.DSteelConnTubeTruss;
using REX.DSteelConnTubeTruss.Resources.Dialogs;
using RobotOM;
using Xunit;

namespace Modules.Tests.DSteelConnTubeTruss
{
	/// <summary>The tube-truss joint (DSteelConnTubeTruss) in the analysis host, started on the sample
	/// project models/tube-truss-robot.txt (a K joint on an I chord, code PN-90/B-03200) as HostRun's
	/// analysis start does; the pages are the ones the extension makes.</summary>
	public class TubeTrussTests
	{
		/// <summary>
		/// Tw is the expected default stiffener thickness. Hf is halved into the face distance
		/// passed to Gap, and Hd enters Gap itself.
		/// </summary>
		private const double Tw = 0.0065, Hf = 0.19, Hd = 0.0889;
		/// <summary>
		/// The path is relative, so it resolves against the test process's current directory.
		/// </summary>
		private readonly RobotModel model = RobotModel.Load("models/tube-truss-robot.txt");
		private Extension extension;

		/// <summary>
		/// The code defaults to number 10, PN-90/B-03200. It is made active before Create so that
		/// Data.global.code is read from it.
		/// </summary>
		private Extension Start(int code = 10, string name = "PN-90/B-03200")
		{
			model.Application.Project.Preferences.SetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTIONS, code, name);
			REXContext context = new REXContext();
			context.Control.Mode = REXMode.RT;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			REX.DSteelConnTubeTruss.Application start = new REX.DSteelConnTubeTruss.Application();
			Assert.True(start.Create(ref context));
			extension = (Extension)start.ApplicationRef.GetExtension();
			return extension;
		}

		/// <summary>
		/// GetField returns null for an unknown name, which surfaces as a NullReferenceException.
		/// With these flags, private fields declared on a base class are not found.
		/// </summary>
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		private static void Invoke(object owner, string name)
		{
			// Only non-public instance methods are searched. The handler gets a null sender and
			// EventArgs.Empty, the usual WinForms event handler arguments.
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, System.EventArgs.Empty });
		}

		/// <summary>
		/// Subtracts half of Hd divided by sin 45 degrees. Example: face 0.5 x 0.19 + 0.01 = 0.105,
		/// and 0.0889 / 0.70711 / 2 = 0.062862, so the gap is 0.042138.
		/// </summary>
		private static double Gap(double face) { return face - 0.5 * Hd / System.Math.Sin(System.Math.PI / 4); }

		[Fact]
		public void BracketsPageOffersWhatChordJointAndCodeAllowAndSetsStiffenerDefaults()
		{
			Data data = Start().Data;
			UsrCtrlBrackets page = extension.CtrlBrackets;
			Assert.Equal(Data.JointCodeNumber.PN03200, data.global.code);
			Assert.Equal(Data.ChordProfType.chord_Prof_I, page.ChordType);
			Assert.True(Field<GroupBox>(page, "ChordWebStiffsGroupBox").Enabled);
			CheckBox left = Field<CheckBox>(page, "StiffLeftDiagCheckBox");
			Assert.True(left.Enabled);
			Assert.False(Field<CheckBox>(page, "StiffPostCheckBox").Enabled);         // K has no post
			Assert.False(Field<CheckBox>(page, "RightTranPlateCheckBox").Enabled);    // the gaps are open
			Assert.False(Field<REXEditBox>(page, "tsEditBox").Enabled);

			left.Checked = true;
			Assert.True(data.isStiffWebChordDiagLeft);
			// The first stiffener takes Tw (0.0065) as its thickness and 0.7 x Tw (0.00455) as its
			// weld.
			Assert.Equal(Tw, data.thStiffs, 9);
			Assert.Equal(0.7 * Tw, data.thWeldsStiffs, 9);
			Assert.True(Field<REXEditBox>(page, "tsEditBox").Enabled);
			// GetDataBase reads the edit box's value in base units, not its display text.
			Assert.Equal(Tw, extension.DFM.GetDataBase(Field<REXEditBox>(page, "tsEditBox")), 9);

			// Switched on again after a user's ts: the defaults apply to the first stiffener only.
			data.thStiffs = 0.012;
			Field<CheckBox>(page, "StiffRightDiagCheckBox").Checked = true;
			Assert.Equal(0.012, data.thStiffs, 9);
		}

		[Fact]
		public void BracketsPageOffersNoWebStiffenersOrPlatesForOtherCodes()
		{
			// Code number 1 ("AISC 360-10") maps to JointCodeNumber.NONE. This disables the web
			// stiffeners and the post stiffener.
			Start(1, "AISC 360-10");
			UsrCtrlBrackets page = extension.CtrlBrackets;
			Assert.Equal(Data.JointCodeNumber.NONE, extension.Data.global.code);
			Assert.False(Field<GroupBox>(page, "ChordWebStiffsGroupBox").Enabled);
			Assert.False(Field<CheckBox>(page, "StiffPostCheckBox").Enabled);
		}

		[Fact]
		public void GeometryPageSetsJointTypeAndEccentricityThroughToTheOtherPages()
		{
			Data data = Start().Data;
			UsrCtrlGeometry geometry = extension.CtrlGeometry;
			Assert.Equal(0, geometry.JointType.SelectedIndex);

			// The combo index is set from the enum value, so the combo's item order must follow
			// TubeType.
			geometry.JointType.SelectedIndex = (int)Data.TubeType.tube_X;
			Assert.Equal(Data.TubeType.tube_X, data.global.tubeType);
			Assert.Equal(Data.TubeType.tube_X, extension.CtrlBrackets.JointType);
			Assert.Equal("Lower diagonal", Field<CheckBox>(extension.CtrlBrackets, "StiffLeftDiagCheckBox").Text);

			geometry.JointType.SelectedIndex = (int)Data.TubeType.tube_K;
			// SetDataBase changes only the box. The Leave handler is then invoked directly,
			// because in this flow it is what copies e0 into Data and recomputes the gaps.
			extension.DFM.SetDataBase(geometry.EccentricityBox, 0.02);
			Invoke(geometry, "e0EditBox_Leave");
			Assert.Equal(0.02, data.e0, 9);
			// With e0 = 0.02 the face is 0.095 + 0.02 = 0.115, so the gap is 0.115 - 0.062862 =
			// 0.052138.
			Assert.Equal(Gap(0.5 * Hf + 0.02), data.diagLeft.g, 9);
			Assert.Equal(Gap(0.5 * Hf + 0.02), extension.DFM.GetDataBase(extension.CtrlDiagonals.RightUsrCtrlDiagonalBar.GapBox), 6);
		}

		[Fact]
		public void DiagonalsGapsFollowTheHorizontalBracketAndOkWritesThemToTheHost()
		{
			Data data = Start().Data;
			Assert.Equal(0.032136, data.diagLeft.g, 9);
			Assert.Equal(System.Math.PI / 4, data.diagLeft.alpha, 9);

			Field<CheckBox>(extension.CtrlBrackets, "HorizontalBracketCheckBox").Checked = true;
			Assert.True(data.brackets.bracketH.exist);
			// The horizontal bracket moves the face out by 0.01 (its thickness, see the plates
			// test), giving a gap of 0.042138.
			Assert.Equal(Gap(0.5 * Hf + 0.01), data.diagLeft.g, 9);
			Assert.Equal(Gap(0.5 * Hf + 0.01), extension.DFM.GetDataBase(extension.CtrlDiagonals.LeftUsrCtrlDiagonalBar.GapBox), 6);

			// OnSetData collects the pages into Data before OnRun writes Data to the host.
			// Reversing the two would write the state from before the bracket was added.
			extension.OnSetData();
			extension.OnRun();
			RJointTubeTruss joint = (RJointTubeTruss)model.Application.Project.Connections.Get(1);
			Assert.Equal(1, joint.BracketHorizontal.Exist);
			Assert.Equal(Gap(0.5 * Hf + 0.01), joint.DiagonalRight.Gap, 6);
			Assert.Equal(0.004, joint.WeldBrackets, 6);
		}

		[Fact]
		public void PlatesPageGivesTheBracketsPagesGapsForANewBracketThickness()
		{
			Data data = Start().Data;
			Field<CheckBox>(extension.CtrlBrackets, "HorizontalBracketCheckBox").Checked = true;
			// Activating and then deactivating the Plates layout brackets the edit. The new
			// thickness reaches Data and the gaps when the page is left.
			extension.OnActivateLayout(extension.Layout.GetItem("Plates"), true);
			// Plate panel 0 belongs to the horizontal bracket, as the bracketH assertion below
			// shows.
			Field<REXEditBox>(Field<UsrCtrlPlate[]>(extension, "m_Plates")[0], "tpEditBox").Text = "0.02";
			extension.OnActivateLayout(extension.Layout.GetItem("Plates"), false);

			Assert.Equal(0.02, data.brackets.bracketH.thick, 9);
			Assert.Equal(Gap(0.5 * Hf + 0.02), data.diagLeft.g, 9);
			Assert.Equal(Gap(0.5 * Hf + 0.02), extension.DFM.GetDataBase(extension.CtrlDiagonals.RightUsrCtrlDiagonalBar.GapBox), 6);
		}

		/// <summary>Started on a project whose open joint is of another type, the tube truss (a gusset open)
		/// and the gusset bracing (a splice open) stop with their message, and the project stays as it was.</summary>
		[Fact]
		public void TubeTrussAndGussetStopOnAJointOfAnotherType()
		{
			Assert.Contains("Message: Tube truss joint The joint open in the host is not a tube-truss joint", RunOn("models/other-joint-robot.txt", new REX.DSteelConnTubeTruss.Application()));
			Assert.Contains("Message: Gusset Bracing Select Gusset Bracing joint type.", RunOn("models/splice-robot.txt", new REX.DSteelConnGussBracing.Application()));
		}

		private static string RunOn(string file, REXFoundationApplication start)
		{
			System.IO.StringWriter output = new System.IO.StringWriter();
			// HOSTRUN_PRESS is set around the run and cleared in finally, so an assertion failure
			// does not leak it to other tests.
			System.Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
			try
			{
				// Both starts must end with ERROR, since neither model has a joint of the
				// extension's type open.
				Assert.Equal(REXResultType.ERROR, AnalysisRun.Run(RobotModel.Load(file), start, output));
			}
			finally
			{
				System.Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			}
			Assert.DoesNotContain("   # ", output.ToString());
			return output.ToString();
		}

		[Fact]
		public void MembersPanelsOfferTheProjectsSteels()
		{
			// OnSetDialogs fills the member panels. Each material combo must then list the
			// project's two steels in order.
			Start().OnSetDialogs();
			foreach (Control member in Field<REX.DSteelConnTubeTruss.Resources.Dialogs.Robot.UserControlRobotElem[]>(extension, "m_Members"))
				Assert.Equal(new object[] { "S235", "S355" }, Field<ComboBox>(member, "materialCombo").Items.Cast<object>());
		}

		[Fact]
		public void PlatesPanelsEditThePlatesAndOkWritesThemToTheHost()
		{
			Data data = Start().Data;
			// Plate panel 1 is the vertical bracket, checked against bracketV after OK.
			UsrCtrlPlate vertical = Field<UsrCtrlPlate[]>(extension, "m_Plates")[1];
			Assert.Equal(0.01, extension.DFM.GetDataBase(Field<REXEditBox>(vertical, "tpEditBox")), 9);

			// The Plates layout is selected before typing, so OnSetData reads the plate panels
			// while their page is the active one.
			extension.Layout.SelectLayout("Plates");
			Field<REXEditBox>(vertical, "tpEditBox").Text = "0.012";
			extension.OnSetData();
			extension.OnRun();

			Assert.Equal(0.012, data.brackets.bracketV.thick, 9);
			Assert.Equal(0.012, ((RJointTubeTruss)model.Application.Project.Connections.Get(1)).BracketVertical.Thickness, 9);
		}
	}
}
