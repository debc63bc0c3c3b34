/*
 * Tests that drive the gusset bracing extension against a HostRun model loaded from a text file.
 * Start builds a REX context around the model's application, creates the extension, and keeps the
 * application and context in fields for PressOk, so Start must run first. A test reads Data, edits
 * controls found by name on layout pages "L1" to "L6", and then calls PressOk. PressOk shows the
 * dialog while HOSTRUN_PRESS is "ok" and then checks that the result is OK. Joint then reads
 * connection 1 back from the model to check what was written.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;
using REX.DSteelConnGuss;
using RobotOM;
using Xunit;

namespace Modules.Tests.DSteelConnGussBracing
{
	/// <summary>The gusset bracing started in the analysis host on the sample project (four L 80x8 diagonals
	/// on one gusset plate, joint 1 open), as HostRun's analysis start runs it: the pages read the joint,
	/// the user edits them, OK writes the joint back.</summary>
	public class GussBracingTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so every test starts from a freshly loaded
		/// model. The channel test replaces this field before calling Start.
		/// </summary>
		private RobotModel model = RobotModel.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "gusset-robot.txt"));

		private REXExtension Start()
		{
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			// The extension reaches the host model only through this "RobotApplication" entry, so
			// it must be set before Create.
			context.Product.Objects["RobotApplication"] = model.Application;
			// LoadEngine takes the context by ref and runs before Create, which receives the same
			// context.
			new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			start = new REX.DSteelConnGussBracing.Application();
			Assert.True(start.Create(ref context));
			// The context is kept because PressOk reads the extension's result from it after Show
			// returns.
			this.context = context;
			return start.ApplicationRef.GetExtension();
		}

		private REX.DSteelConnGussBracing.Application start;
		private REXContext context;

		private void PressOk()
		{
			// The variable is set only around Show and cleared in finally, so a failing Show
			// cannot leave it set for later tests in the same process.
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", "ok");
			try { start.Show(); }
			finally { Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null); }
			Assert.Equal(REXResultType.OK, context.Extension.Result);
		}

		private RJointGussetCross Joint()
		{
			// The cast throws InvalidCastException if connection 1 is not a gusset cross joint.
			return (RJointGussetCross)model.Application.Project.Connections.Get(1);
		}

		private static T Find<T>(REXExtension extension, string page, string name) where T : Control
		{
			// Searches the page's controls recursively and takes the first match. A missing name
			// throws IndexOutOfRangeException instead of returning null.
			return (T)extension.Layout.GetItem(page).Control.Controls.Find(name, true)[0];
		}

		[Fact]
		public void GeometryPageReadsTheDiagonalsAndWritesTheCutAndTheRemovedBar()
		{
			REXExtension extension = Start();
			Data data = (Data)extension.GetData();
			Assert.True(data.Diagonals.All(d => d.exist));
			Assert.Equal(Data.FixTypeParams.bolted, data.diagonalUpperLeft.fixType);
			Assert.Equal(Data.FixTypeParams.welded, data.diagonalUpperRight.fixType);
			Assert.Equal(Data.GussCrossProfCutParams.UperLeft_LowerRight, data.gussetCross.profileCut);
			Assert.True(data.globalParams.isFromStructure);

			// All four cut, then bar 4 taken away: its pages stay, as bar 2 of the pair is still there.
			Find<RadioButton>(extension, "L1", "AllCuttedRadioButton").Checked = true;
			// Per the assertions below, Bar4CheckBox maps to the host's DiagLeftLower, which is
			// written back with Exist 0.
			Find<CheckBox>(extension, "L1", "Bar4CheckBox").Checked = false;
			Assert.True(extension.Layout.GetItem("L3").Visible);
			PressOk();

			RJointGussetCross joint = Joint();
			// Exist and Bolted are stored as integers on the host side: 1 means yes and 0 means
			// no.
			Assert.Equal(IRJointGussetCrossCutType.I_JGCCT_ALL_CUT, joint.CutType);
			Assert.Equal(0, joint.DiagLeftLower.Exist);
			Assert.Equal(1, joint.DiagRightUpper.Exist);
			Assert.Equal(1, joint.DiagLeftUpper.Bolted);
			Assert.Equal(0, joint.DiagRightUpper.Bolted);
		}

		[Fact]
		public void BarsPageShowsTheSectionAndWritesTheAngleAndThePosition()
		{
			REXExtension extension = Start();
			Data data = (Data)extension.GetData();
			Assert.Equal("L 80x8", data.diagonalUpperLeft.bar.section.name);
			// The final argument is the number of decimal places compared, so 0.08 m (80 mm) must
			// match to six places.
			Assert.Equal(0.08, data.diagonalUpperLeft.bar.section.Dimens.h, 6);
			// An equal-leg angle lies by either leg: the stored long-arm position becomes isosceles.
			Assert.Equal(Data.DiagPosition.isosceles, data.diagonalUpperLeft.bar.diagPosition);
			// 0.785398 is pi/4, which is a 45 degree diagonal.
			Assert.Equal(0.785398, data.diagonalUpperLeft.bar.alfa, 6);

			// The joint is in the structure: its angle is locked; the user turns bar 1 over.
			Control bar1 = Find<Control>(extension, "L2", "usrCtrlBarLeft");
			Assert.False(bar1.Controls.Find("alfa1EditBox", true)[0].Enabled);
			((ComboBox)bar1.Controls.Find("positionComboBox", true)[0]).SelectedIndex = 1;
			Assert.Equal(Data.DiagPosition.isosceles_rot, data.diagonalUpperLeft.bar.diagPosition);
			PressOk();

			RJointGussetCross joint = Joint();
			Assert.Equal(0.785398, joint.DiagLeftUpper.Angle, 6);
			// The position is stored in the host as the integer value of the DiagPosition enum.
			Assert.Equal((int)Data.DiagPosition.isosceles_rot, joint.DiagLeftUpper.Position);
			Assert.Equal("L 80x8", joint.DiagLeftUpper.Profile.Section);
		}

		[Fact]
		public void AChannelsFlangePositionIsShownAsFlange()
		{
			// A GUID-named temporary copy keeps parallel or repeated runs from overwriting each
			// other's model file.
			string path = Path.Combine(Path.GetTempPath(), "gusset-channel-" + Guid.NewGuid().ToString("N") + ".txt");
			// Three text replacements: a channel section is declared, bar 1 is given that section,
			// and the stored position of the upper-left diagonal is changed to 7. The position
			// comes back as flange.
			File.WriteAllText(path, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "gusset-robot.txt"))
				.Replace("label I_LT_BAR_SECTION \"L 80x8\"", "database \"UPN 100\" ShapeType=37 I_BSDV_D=0.1 I_BSDV_BF=0.05 I_BSDV_TW=0.006 I_BSDV_TF=0.0085\nlabel I_LT_BAR_SECTION \"L 80x8\"\nlabel I_LT_BAR_SECTION \"UPN 100\"")
				.Replace("bar 1 StartNode=1 EndNode=2 section=\"L 80x8\"", "bar 1 StartNode=1 EndNode=2 section=\"UPN 100\"")
				.Replace("DiagLeftUpper.Position=0", "DiagLeftUpper.Position=7"));
			// The field is replaced before Start because Start hands this field's application to
			// the extension.
			model = RobotModel.Load(path);
			// The file is deleted right after loading, so the test relies only on the model held
			// in memory.
			File.Delete(path);
			REXExtension extension = Start();

			Assert.Equal(Data.DiagPosition.flange, ((Data)extension.GetData()).diagonalUpperLeft.bar.diagPosition);
			Assert.Equal(1, ((ComboBox)Find<Control>(extension, "L2", "usrCtrlBarLeft").Controls.Find("positionComboBox", true)[0]).SelectedIndex);
		}

		[Fact]
		public void ConnectorsPageReadsTheBoltsAndWritesTheirCountWithItsSpacings()
		{
			REXExtension extension = Start();
			Data data = (Data)extension.GetData();
			Data.ConnectorParams bolts = data.diagonalUpperLeft.connector;
			Assert.Equal("8.8", bolts.cls);
			Assert.Equal(0.016, bolts.diameter, 6);
			Assert.Equal(3, bolts.nb);
			// Three bolts have two gaps between them, so the spacing array has one entry fewer
			// than nb.
			Assert.Equal(new[] { 0.06, 0.06 }, bolts.spacing);

			// One bolt more typed on the page: on OK the new gap repeats the last one.
			Find<Control>(extension, "L4", "usrCtrlConnectorsLeft").Controls.Find("nbEditBox", true)[0].Text = "4";
			PressOk();

			RJointGussetConnector connector = Joint().DiagLeftUpper.Connector;
			Assert.Equal(4, connector.Number);
			// Four bolts give three spacings. Get is called with 3, so the spacing list is read by
			// a one-based index here.
			Assert.Equal(3, connector.Spacings.Count);
			Assert.Equal(0.06, connector.Spacings.Get(3), 6);
			Assert.Equal("8.8", connector.ClassName);
			// The 0.016 m diameter is written back under the name "M16".
			Assert.Equal("M16", connector.DiameterName);
		}

		[Fact]
		public void APnProjectShowsTheConnectorsWeldLengths()
		{
			// The joint code is set before Start, so the extension reads PN-90/B-03200 when it
			// fills Data.
			model.Application.Project.Preferences.SetActiveCode(IRobotCodeType.I_CDT_JOINT, 10, "PN-90/B-03200");
			REXExtension extension = Start();

			Assert.Equal(Data.JointCodeNumber.PN03200, ((Data)extension.GetData()).globalParams.code);
			Assert.True(Find<Control>(extension, "L4", "usrCtrlConnectorsRight").Controls.Find("l1EditBox", true)[0].Visible);
		}

		[Fact]
		public void PlatePageEditsTheGussetPlatesData()
		{
			REXExtension extension = Start();
			Data data = (Data)extension.GetData();
			Assert.Equal("0.400", Find<Control>(extension, "L6", "lpEditBox").Text);
			Find<Control>(extension, "L6", "tpEditBox").Text = "0.012";
			Find<ComboBox>(extension, "L6", "MaterialComboBox").SelectedItem = "S355";

			PressOk();

			// Data was taken before OK, and the same object carries the edited thickness and
			// material afterwards.
			Assert.Equal(0.012, data.gussetPlate.tp, 9);
			Assert.Equal("S355", data.gussetPlate.materialName);
		}
	}
}
