/*
 * Starts the beam-to-girder joint extension on a loaded model and drives its pages by setting
 * WinForms controls, much as the user would. Each change is then checked in the Data object and in
 * which layout pages are visible. Every test gets a fresh extension and Data from the constructor;
 * a few tests start a second extension on a model whose active joint code was changed. Controls
 * and handlers are reached by their private field and method names through Field, Property and
 * Page. Renaming them in the module therefore breaks these tests at run time, not at compile time.
 * The tests call OnCanClose with OK to press OK.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;
using REX.DSteelConnBeamData;
using REX.DSteelConnComponents;
using Xunit;

namespace Modules.Tests.DSteelConnB2G
{
	/// <summary>The beam-to-girder joint (DSteelConnB2G) in the analysis host, started on the sample
	/// project models/beam-girder-robot.txt (girder bar 1, beam bar 2, joint 1 open) as HostRun's
	/// analysis start does; the pages are driven as the user drives them.</summary>
	public class BeamGirderTests
	{
		private readonly REXExtension extension;
		private readonly Data data;

		public BeamGirderTests()
		{
			// Each test gets its own extension started on a freshly loaded model, so control
			// changes made in one test are not seen by another.
			extension = Start(RobotModel.Load("models/beam-girder-robot.txt"));
			// The tests keep this reference and expect control changes to show up in it, so it has
			// to be the object the pages write to.
			data = (Data)Property(extension, "Data");
		}

		private static REXExtension Start(RobotModel model)
		{
			REXContext context = new REXContext();
			// The context is filled before the engine loads: the mode, the units, the product
			// type, and the model's application object under the key "RobotApplication".
			context.Control.Mode = REXMode.RT;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			// LoadEngine gets the context first and the application's Create gets it afterwards,
			// both by reference.
			new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			REX.DSteelConnB2G.Application start = new REX.DSteelConnB2G.Application();
			Assert.True(start.Create(ref context));
			return start.ApplicationRef.GetExtension();
		}

		private static object Property(object owner, string name)
		{
			return owner.GetType().GetProperty(name).GetValue(owner);
		}

		private static T Field<T>(object owner, string name)
		{
			// Finds instance fields of any visibility, which lets the tests reach the module's
			// private controls. A wrong name makes GetField return null, and the call then throws
			// a NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>
		/// The extension's ControlSelection property, read anew on each access.
		/// </summary>
		private object Selection { get { return Property(extension, "ControlSelection"); } }

		private object ComponentType { get { return Field<object>(Selection, "ctrlComponentType"); } }

		private UsrCtrlAngles Page(string name)
		{
			// Calls the extension's public Page method by name. The result is cast to
			// UsrCtrlAngles for every page, and its rightControl and leftControl hold the editors
			// for the two sides.
			return (UsrCtrlAngles)extension.GetType().GetMethod("Page").Invoke(extension, new object[] { name });
		}

		private string ElemType()
		{
			// Asks the component-type control for its element type as text: "r_angles_web" at
			// start, and "r_plates_web" after plates are chosen.
			return ComponentType.GetType().GetMethod("GetElemType").Invoke(ComponentType, null).ToString();
		}

		[Fact]
		public void OpenReadsTheJointsMembersAndShowsTheAngles()
		{
			Assert.Equal("IPE 400", data.Girder.name);
			Assert.Equal("S355", data.Girder.materialName);
			Assert.Equal("IPE 300", data.BeamRight.name);
			Assert.False(data.Selection.beamExistLeft);
			Assert.True(data.Global.isFromStructure);
			Assert.Equal("r_angles_web", ElemType());
			Assert.True(extension.Layout.GetItem("Angles").Visible);
			Assert.False(extension.Layout.GetItem("Plates").Visible);
			Assert.False(extension.Layout.GetItem("Stiffeners").Visible);
		}

		[Fact]
		public void TheMembersSectionsAreReadSoTheCentredAngleSitsMidDepth()
		{
			Assert.Equal(0.4, data.Girder.Dimens.h, 6);
			Assert.Equal(0.3, data.BeamRight.Dimens.h, 6);
			// A centred angle sits at mid-depth of the beam. For example, with the 0.3 beam and a
			// 0.2 angle, the distance is (0.3 - 0.2) / 2 = 0.05.
			Assert.Equal((0.3 - data.AngleRight.length.val) / 2, data.AngleRight.distance, 6);
		}

		[Fact]
		public void TheProjectsJointCodeIsTheEditorsCode()
		{
			RobotModel model = RobotModel.Load("models/beam-girder-robot.txt");
			// The joint code is changed in the project's preferences before the second Start. Only
			// the second extension sees CM66; the one from the constructor keeps EURO2004.
			model.Application.Project.Preferences.SetActiveCode(RobotOM.IRobotCodeType.I_CDT_JOINT, 2, "CM66");
			Data cm66 = (Data)Property(Start(model), "Data");

			Assert.Equal(Data.JointCodeNumber.EURO2004, data.Global.code);
			Assert.Equal(Data.JointCodeNumber.CM66, cm66.Global.code);
		}

		[Fact]
		public void AnOldCodesAngleEditorKeepsTheBoltsLayout()
		{
			RobotModel model = RobotModel.Load("models/beam-girder-robot.txt");
			model.Application.Project.Preferences.SetActiveCode(RobotOM.IRobotCodeType.I_CDT_JOINT, 2, "CM66");
			REXExtension cm66 = Start(model);

			// OK on the CM66 editor has to succeed and leave the bolts type as vertical.
			Assert.True(cm66.OnCanClose(REXCanCloseType.OK));

			Assert.Equal(Data.GlobalParams.BoltsType.vertical, ((Data)Property(cm66, "Data")).Global.boltsType);
		}

		[Fact]
		public void ChoosingPlatesWritesTheSelectionTheExistFlagsAndThePages()
		{
			// Setting Checked raises the box's change event as a click would, and that event is
			// what updates Selection, the exist flags and the pages.
			Field<CheckBox>(ComponentType, "PlateCheckBox").Checked = true;

			Assert.True(data.Selection.plate);
			Assert.False(data.Selection.angle);
			Assert.True(data.PlateRight.exist);
			Assert.False(data.AngleRight.exist);
			Assert.Equal("r_plates_web", ElemType());
			Assert.NotNull(Field<PictureBox>(Selection, "pictureBox").BackgroundImage);
			Assert.True(extension.Layout.GetItem("Plates").Visible);
			Assert.False(extension.Layout.GetItem("Angles").Visible);

			// The welds page, shown next, is set again: the plate welds, not the angle welds.
			extension.OnActivateLayout(extension.Layout.GetItem("Welds"), true);
			UsrCtrlWelds welds = (UsrCtrlWelds)Page("Welds").rightControl;
			Assert.True(Field<GroupBox>(welds, "WeldsPlateGroupBox").Enabled);
			Assert.False(Field<GroupBox>(welds, "WeldsAnglesGroupBox").Enabled);
		}

		[Fact]
		public void ASecondBeamMakesTheJointTwoSided()
		{
			object beams = Field<object>(Selection, "ctrlBeamsNumber");
			// Choosing two beams adds the left side and its angle. Choosing one beam again clears
			// both the left beam and the left angle.
			Field<RadioButton>(beams, "TwoBeamsRadioButton").Checked = true;

			Assert.True(data.Selection.beamExistLeft);
			Assert.Equal("l_angles_r_angles_web", ElemType());
			Assert.True(data.AngleLeft.exist);
			Assert.True(data.AngleRight.exist);

			Field<RadioButton>(beams, "OneBeamRadioButton").Checked = true;
			Assert.False(data.Selection.beamExistLeft);
			Assert.False(data.AngleLeft.exist);
		}

		[Fact]
		public void ASymmetricalJointsLeftPlateIsCopiedFromTheRightOne()
		{
			Field<CheckBox>(ComponentType, "PlateCheckBox").Checked = true;
			object beams = Field<object>(Selection, "ctrlBeamsNumber");
			Field<RadioButton>(beams, "TwoBeamsRadioButton").Checked = true;
			// This puts plates on both sides of a symmetrical joint. The right plate's beam
			// connection is then changed so that the two sides differ before the left tab is
			// shown.
			Field<CheckBox>(beams, "SymmetricalCheckBox").Checked = true;
			UsrCtrlAngles plates = Page("Plates");
			Field<ComboBox>(plates.rightControl, "Conn2BeamComboBoxImage").SelectedIndex = 1;
			Assert.NotEqual(data.PlateRight.joint2beam, data.PlateLeft.joint2beam);

			// the left tab shown
			object left = plates.leftControl;
			// The left editor's private VisibleChanged handler is called directly, as showing the
			// tab would call it. That handler is where the right plate's values are copied to the
			// left.
			left.GetType().GetMethod("UsrCtrlPlate_VisibleChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(left, new object[] { left, System.EventArgs.Empty });
			Assert.Equal(data.PlateRight.joint2beam, data.PlateLeft.joint2beam);
		}

		[Fact]
		public void TheShearPlaneOptionIsWrittenToAllBolts()
		{
			Field<CheckBox>(Selection, "ShearPlaneCheckBox").Checked = true;
			// Threaded is chosen after the shear-plane box is ticked. Data then holds both the
			// flag and the threaded portion.
			Field<RadioButton>(Selection, "ThreadedRadioButton").Checked = true;

			Assert.True(data.Global.isAllShearPortion);
			Assert.Equal(Data.ShearPortionType.threaded, data.Global.allShearPortion);
		}

		[Fact]
		public void TheAngleEditorWritesItsJointsToTheData()
		{
			UsrCtrlAngle right = (UsrCtrlAngle)Page("Angles").rightControl;
			Field<ComboBox>(right, "Conn2BeamComboBoxImage").SelectedIndex = 0;
			Field<ComboBox>(right, "Conn2MainComboBoxImage").SelectedIndex = 0;
			// Index 0 in both connection boxes means welded, and index 1 in the position box means
			// UNDER. The left angle's connection to the main member follows the right one.
			Field<ComboBox>(right, "PositionComboBoxImage").SelectedIndex = 1;

			Assert.Equal(Data.FixType.welded, data.AngleRight.joint2beam);
			Assert.Equal(Data.FixType.welded, data.AngleRight.joint2main);
			Assert.Equal(Data.FixType.welded, data.AngleLeft.joint2main);
			Assert.Equal(Data.Position.UNDER, data.AngleRight.position);
		}

		[Fact]
		public void ASeatBoltedToTheBeamKeepsItsBoltsPage()
		{
			Field<CheckBox>(ComponentType, "SeatsCheckBox").Checked = true;
			ComboBox toBeam = Field<ComboBox>(((UsrCtrlSeats)Page("Seats").rightControl).seatUpper, "Conn2BeamComboBoxImage");

			// Index 0 means welded and index 1 means bolted. Only after bolted does the SeatBolts
			// page have to be visible.
			toBeam.SelectedIndex = 0;
			Assert.Equal(Data.FixType.welded, data.SeatRight.upper.joint2beam);
			toBeam.SelectedIndex = 1;
			Assert.Equal(Data.FixType.bolted, data.SeatRight.upper.joint2beam);
			Assert.True(extension.Layout.GetItem("SeatBolts").Visible);
		}

		[Fact]
		public void AnUpperSeatMadeToExistAgainHasItsFieldsEnabled()
		{
			Field<CheckBox>(ComponentType, "SeatsCheckBox").Checked = true;
			UsrCtrlSeat upper = ((UsrCtrlSeats)Page("Seats").rightControl).seatUpper;
			// The upper seat is unticked while the Seats page is active, which disables its
			// fields, and the page is then deactivated.
			extension.OnActivateLayout(extension.Layout.GetItem("Seats"), true);
			Field<CheckBox>(upper, "existCheckBox").Checked = false;
			Assert.False(Field<Control>(upper, "lsEditBox").Enabled);
			extension.OnActivateLayout(extension.Layout.GetItem("Seats"), false);

			// with the angles gone the upper seat must exist
			Field<CheckBox>(ComponentType, "AngleCheckBox").Checked = false;
			// With the angles unticked, the next activation of the Seats page ticks the upper seat
			// again and enables its fields.
			extension.OnActivateLayout(extension.Layout.GetItem("Seats"), true);

			Assert.True(Field<CheckBox>(upper, "existCheckBox").Checked);
			Assert.True(Field<Control>(upper, "lsEditBox").Enabled);
		}

		[Fact]
		public void OkWritesThePagesIntoTheData()
		{
			UsrCtrlAngle right = (UsrCtrlAngle)Page("Angles").rightControl;
			Field<ComboBox>(right, "PositionComboBoxImage").SelectedIndex = 1;
			Field<CheckBox>(right, "CentralCheckBox").Checked = false;

			// OK has to succeed, and Data must then hold the editor's position and centring.
			Assert.True(extension.OnCanClose(REXCanCloseType.OK));

			Assert.Equal(Data.Position.UNDER, data.AngleRight.position);
			Assert.False(data.AngleRight.center);
		}

		[Fact]
		public void TheEditorsOfferTheHostsMaterialsAndBoltsAndOkKeepsTheChoice()
		{
			ComboBox material = Field<ComboBox>(Page("Plates").rightControl, "MaterialComboBox");
			UsrCtrlBolts bolts = (UsrCtrlBolts)Page("AngleBolts").rightControl;
			// The combo boxes list the host's materials and bolt diameters. After OK, the chosen
			// values are kept in the plate data and the angle-bolt data.
			Assert.Equal(new object[] { "S235", "S355" }, material.Items.Cast<object>());
			Assert.Equal(new object[] { "M16", "M20", "M24" }, bolts.DiameterComboBox.Items.Cast<object>());
			material.SelectedItem = "S355";
			bolts.DiameterComboBox.SelectedItem = "M20";
			bolts.ClassComboBox.SelectedItem = "8.8";

			Assert.True(extension.OnCanClose(REXCanCloseType.OK));

			Assert.Equal("S355", data.PlateRight.materialName);
			Assert.Equal("M20", data.AngleBoltsRight.diameterName);
			Assert.Equal("8.8", data.AngleBoltsRight.className);
		}

		[Fact]
		public void CentredBoltsKeepTheirRowsMidWidthWhenARowIsAdded()
		{
			UsrCtrlBolts bolts = (UsrCtrlBolts)Page("AngleBolts").rightControl;
			// Centring keeps the bolt group symmetric, so adding a row shortens the first edge
			// distance by half a pitch. For example, e1 = 0.06 with p = 0.07 becomes 0.06 - 0.035
			// = 0.025.
			Field<CheckBox>(bolts, "CenterCheckBox").Checked = true;
			double e1 = data.AngleBoltsRight.dist_e1;

			Field<Control>(bolts, "wEditBox").Text = (data.AngleBoltsRight.rows + 1).ToString();
			// The new row count takes effect through the box's private Leave handler, which is
			// called here directly with a null sender.
			bolts.GetType().GetMethod("wEditBox_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bolts, new object[] { null, System.EventArgs.Empty });

			Assert.True(data.AngleBoltsRight.symmetry);
			Assert.Equal(e1 - data.AngleBoltsRight.dist_p / 2, data.AngleBoltsRight.dist_e1, 9);
		}

		[Fact]
		public void SwitchingRowsWithColumnsSwapsTheBoltGroups()
		{
			data.AngleBoltsRight.rows = 3;
			data.AngleBoltsRight.cols = 1;

			((RassExtensionInterface)extension).SwitchRowsWithColumns(false);

			// The call goes through RassExtensionInterface, and 3 rows by 1 column become 1 row by
			// 3 columns.
			Assert.Equal(1, data.AngleBoltsRight.rows);
			Assert.Equal(3, data.AngleBoltsRight.cols);
		}
	}
}
