using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Forms;
using REX.DSteelConnColumnC;
using REX.DSteelConnColumnC.DData;
using Xunit;

namespace Modules.Tests.DSteelConnColumnC
{
	/// <summary>The footing page of the column base on a concrete footing, started through the module's
	/// Application in the analysis host's context as HostRun's start does: the footing's type, dimensions and concrete go into Data, the fields the type does
	/// not use are disabled, and the sketches follow the type.</summary>
	public class FootingPageTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "column-c-" + Guid.NewGuid().ToString("N"));
		private readonly string oldStore = Environment.GetEnvironmentVariable("REX_STORE");

		public FootingPageTests()
		{
			Environment.SetEnvironmentVariable("REX_STORE", store);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("REX_STORE", oldStore);
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		private static Extension Start()
		{
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Product.Objects["RobotApplication"] = new RobotOM.RobotApplication();
			REX.DSteelConnColumnC.Application start = new REX.DSteelConnColumnC.Application();
			Assert.True(start.Create(ref context));
			return (Extension)start.ApplicationRef.GetExtension();
		}

		private static T Find<T>(Control page, string name) where T : Control
		{
			return (T)page.Controls.Find(name, true).Single();
		}

		[Fact]
		public void FootingTypeDimensionsAndConcreteGoToDataAndOkKeepsThem()
		{
			Extension extension = Start();
			Control page = extension.CtrlFoot;
			using (Form form = new Form())
			{
				form.Controls.AddRange(new Control[] { page, extension.CtrlPlate, extension.CtrlColumn });
				form.Show();

				// Plain footing (the default): no step is used.
				ComboBox type = Find<ComboBox>(page, "TypeComboBoxImage");
				Assert.Equal(0, type.SelectedIndex);
				foreach (string name in new[] { "l1EditBox", "b1EditBox", "h1EditBox", "l2EditBox", "b2EditBox", "h2EditBox" })
					Assert.False(Find<Control>(page, name).Enabled, name);
				PictureBox sketch = Find<PictureBox>(page, "pictureBox");
				PictureBox plate = Find<PictureBox>(extension.CtrlPlate, "pictureBox");
				Assert.NotNull(sketch.Image);
				Assert.NotNull(plate.Image);
				Assert.NotNull(Find<PictureBox>(extension.CtrlColumn, "pictureBox").Image);

				// Stepped: the first step is in use, the second not; the sketches are redrawn.
				System.Drawing.Image before = sketch.Image, plateBefore = plate.Image;
				type.SelectedIndex = 1;
				Assert.Equal(Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height, extension.Data.fType.spreadType);
				Assert.True(Find<Control>(page, "l1EditBox").Enabled);
				Assert.True(Find<Control>(page, "h1EditBox").Enabled);
				Assert.False(Find<Control>(page, "l2EditBox").Enabled);
				Assert.NotSame(before, sketch.Image);
				Assert.NotSame(plateBefore, plate.Image);

				// Sloped: both steps are in use.
				type.SelectedIndex = 2;
				foreach (string name in new[] { "l1EditBox", "b1EditBox", "h1EditBox", "l2EditBox", "b2EditBox", "h2EditBox" })
					Assert.True(Find<Control>(page, name).Enabled, name);

				extension.DFM.SetDataBase(Find<REXEditBox>(page, "LEditBox"), 2.4);
				extension.DFM.SetDataBase(Find<REXEditBox>(page, "h2EditBox"), 0.15);
				Find<ComboBox>(page, "concretesCombo").SelectedItem = "C30/37";

				extension.OnSetData();
				Assert.Equal(2.4, extension.Data.ColumnFoundation.L, 9);
				Assert.Equal(0.15, extension.Data.ColumnFoundation.h2, 9);
				Assert.Equal(1.6, extension.Data.ColumnFoundation.B, 9);
				Assert.Equal("C30/37", extension.Data.ConcrParams.concreteName);
				Assert.True(extension.OnDataSave());
			}

			// The next start reads what OK kept, and the page shows it.
			Extension next = Start();
			Assert.Equal(Data.FootingTypeParams.SpreadFootingType.tapered, next.Data.fType.spreadType);
			Assert.Equal(2.4, next.Data.ColumnFoundation.L, 9);
			Assert.Equal("C30/37", next.Data.ConcrParams.concreteName);
			Assert.Equal(2, Find<ComboBox>(next.CtrlFoot, "TypeComboBoxImage").SelectedIndex);
			Assert.Equal(2.4, next.DFM.GetDataBase(Find<REXEditBox>(next.CtrlFoot, "LEditBox")), 9);
		}

		/// <summary>A stored grade that is not among the offered ones stays selectable and is kept.</summary>
		[Fact]
		public void StoredConcreteMissingFromTheListIsKept()
		{
			Extension extension = Start();
			extension.Data.ConcrParams.concreteName = "C28/35";
			extension.CtrlFoot.SetDialog();
			ComboBox concretes = Find<ComboBox>(extension.CtrlFoot, "concretesCombo");
			Assert.Equal("C28/35", concretes.SelectedItem);
			Assert.Equal(extension.Data.Global.availableConcrets.Length + 1, concretes.Items.Count);
			extension.CtrlFoot.SetData();
			Assert.Equal("C28/35", extension.Data.ConcrParams.concreteName);
		}
	}
}
