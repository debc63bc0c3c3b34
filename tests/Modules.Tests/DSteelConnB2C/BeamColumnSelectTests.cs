/*
 * Starts the beam-to-column joint in a metric RT-mode analysis host on a loaded model. Reflection
 * then reaches the module's Data and its selection page. Each test sets check boxes, radio buttons
 * or combos on the page or on its ctrlComponentType control. It then checks that Data changed and
 * that the element type reported by the page's bMgr follows. xUnit builds a new instance for every
 * test, so each test starts from a fresh module.
 */
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using HostRun;
using REX.Common;
using REX.DSteelConnBeamData;
using Xunit;

namespace Modules.Tests.DSteelConnB2C
{
	/// <summary>The beam-to-column joint's select-element page (DSteelConnB2C), started in the analysis
	/// host on models/beam-column-robot.txt as HostRun's analysis start does.</summary>
	public class BeamColumnSelectTests
	{
		private readonly REXExtension extension;
		private readonly Data data;
		private readonly object page;

		public BeamColumnSelectTests()
		{
			RobotModel model = RobotModel.Load("models/beam-column-robot.txt");
			REXContext context = new REXContext();
			context.Control.Mode = REXMode.RT;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = model.Application;
			// The engine is loaded into the context before the application is created from that
			// context.
			new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			REX.DSteelConnB2C.Application start = new REX.DSteelConnB2C.Application();
			Assert.True(start.Create(ref context));
			extension = start.ApplicationRef.GetExtension();
			// Data and ControlSelection are read through reflection because the extension is held
			// only as REXExtension.
			data = (Data)extension.GetType().GetProperty("Data").GetValue(extension);
			page = extension.GetType().GetProperty("ControlSelection").GetValue(extension);
		}

		private static T Field<T>(object owner, string name)
		{
			// Public and non-public instance fields are both searched. An unknown name makes
			// GetField return null, so the test fails with a NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>
		/// The field is read again on every access, so it always reflects the page's current
		/// control.
		/// </summary>
		private object Components { get { return Field<object>(page, "ctrlComponentType"); } }

		private string ElemType()
		{
			object bMgr = Field<object>(page, "bMgr");
			// GetElemType is invoked by reflection and turned into a string, so the tests compare
			// against enum names.
			return bMgr.GetType().GetMethod("GetElemType").Invoke(bMgr, null).ToString();
		}

		[Fact]
		public void OpenShowsTheAnglesOnTheWebWithTheJointNumber()
		{
			Assert.Equal("angles_web", ElemType());
			Assert.NotNull(Field<PictureBox>(page, "pictureBox").BackgroundImage);
			Assert.False(Field<ComboBox>(Components, "SeatTypeComboBoxImage").Visible);
			Assert.NotNull(((REX.DSteelConnB2C.Resources.Dialogs.UsrCtrlSelectElement)page).m_UsrCtrlRobotJointNoName);
		}

		[Fact]
		public void SeatsAndTheirTypeAreWrittenToBothSides()
		{
			Field<CheckBox>(Components, "SeatsCheckBox").Checked = true;
			Assert.True(data.Selection.seat);
			Assert.Equal("angles_lseats_web", ElemType());

			ComboBox seatType = Field<ComboBox>(Components, "SeatTypeComboBoxImage");
			// Index 1 is asserted to be the T seat, and it is written to both the right and the
			// left seat.
			seatType.SelectedIndex = 1;

			Assert.Equal(Data.SeatsParams.SeatType.seatT, data.SeatRight.seatType);
			Assert.Equal(Data.SeatsParams.SeatType.seatT, data.SeatLeft.seatType);
			Assert.Equal("angles_tseats_web", ElemType());
			// The combo's pictures are the current type's two, not appended to the earlier ones.
			ImageList images = (ImageList)seatType.GetType().GetProperty("ImageList", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(seatType);
			// Only two images are expected for the chosen type, showing that the list was replaced
			// and not added to.
			Assert.Equal(2, images.Images.Count);
		}

		[Fact]
		public void AChoiceThatMakesNoJointTypeIsTakenBack()
		{
			CheckBox angles = Field<CheckBox>(Components, "AngleCheckBox");
			angles.Checked = false;

			// Unchecking the only connector would leave no joint type, so the box and Data return
			// to their previous state.
			Assert.True(angles.Checked);
			Assert.True(data.Selection.angle);
			Assert.Equal("angles_web", ElemType());
		}

		/// <summary>The position stays shown on the flange (the beams control, web only, hides), so the
		/// web can be picked again.</summary>
		[Fact]
		public void APlateAndBracketsOnTheFlangeAndBackOnTheWeb()
		{
			using (Form form = new Form())
			{
				// Windows Forms reports Visible as true only when the parent is shown, so the page
				// must be in a shown form for the later Visible check to mean anything.
				form.Controls.Add((Control)page);
				form.Show();
				Field<RadioButton>(Components, "FlangeRadioButton").Checked = true;
				Field<CheckBox>(Components, "PlateCheckBox").Checked = true;
				Field<CheckBox>(Components, "StiffenerCheckBox").Checked = true;

				Assert.Equal(Data.SelectionParams.BeamType.flange, data.Selection.beamType);
				Assert.False(data.Selection.angle);
				Assert.True(data.Selection.plate && data.Selection.stiff);
				Assert.Equal("plates_brackets_flange", ElemType());

				RadioButton web = Field<RadioButton>(Components, "WebRadioButton");
				// The web radio button stays visible after the flange is chosen, so the position
				// can be switched back.
				Assert.True(web.Visible);
				web.Checked = true;
				Assert.Equal(Data.SelectionParams.BeamType.web, data.Selection.beamType);
				Assert.Equal("plates_brackets_web", ElemType());
			}
		}

		[Fact]
		public void TheShearPlaneOptionIsWrittenToAllBolts()
		{
			// These two controls are on the page itself, not on the component-type control.
			Field<CheckBox>(page, "ShearPlaneCheckBox").Checked = true;
			Field<RadioButton>(page, "ThreadedRadioButton").Checked = true;

			Assert.True(data.Global.isAllShearPortion);
			Assert.Equal(Data.ShearPortionType.threaded, data.Global.allShearPortion);
		}
	}
}
