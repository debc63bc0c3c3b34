using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.NTC2008QCalculator;
using Xunit;

namespace Modules.Tests.NTC2008QCalculator
{
	/// <summary>The q calculator as the analysis host starts it: each tab works out q from the user's
	/// choices, and its Save buttons put Qx, Qy, Qz into Data, which the framework keeps on OK.</summary>
	public class QCalculatorTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "ntc-q-" + Guid.NewGuid().ToString("N"));
		private readonly string oldStore = Environment.GetEnvironmentVariable("REX_STORE");

		public QCalculatorTests()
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
			REX.NTC2008QCalculator.Application start = new REX.NTC2008QCalculator.Application();
			Assert.True(start.Create(ref context));
			return (Extension)start.ApplicationRef.GetExtension();
		}

		private static void Check(Control page, string name)
		{
			((RadioButton)page.Controls.Find(name, true)[0]).Checked = true;
		}

		private static void Uncheck(Control page, string name)
		{
			((CheckBox)page.Controls.Find(name, true)[0]).Checked = false;
		}

		private static void Press(Control page, string name)
		{
			((Button)page.Controls.Find(name, true)[0]).PerformClick();
		}

		[Fact]
		public void EachTabSavesItsQAndOkKeepsThem()
		{
			Extension extension = Start();
			using (Form form = new Form())
			{
				form.Controls.AddRange(new Control[] { extension.CtrlRC, extension.CtrlSteel, extension.CtrlMasonry });
				form.Show();

				// RC, high ductility, frame of several storeys and bays, regular: q0 = 4.5 x 1.3.
				Check(extension.CtrlRC, "radioButtonRCGroup1Type3");
				Check(extension.CtrlRC, "radioButtonRCGroup2Type1");
				Check(extension.CtrlRC, "radioButtonRCGroup3aType3");
				Press(extension.CtrlRC, "buttonSaveQx");
				Assert.Equal(5.85, extension.Data.Qx, 6);
				Assert.Equal(DuctilityClass.CDA, extension.Data.ductilityClass);
				Assert.Contains("Reinforced concrete structure", extension.Data.QxNotes);

				// Steel, high ductility, frame of several storeys and one bay (au/a1 1.2), irregular in
				// height: q0 = 5 x 1.2 = 6, q = 6 x Kr 0.8.
				Check(extension.CtrlSteel, "radioButtonSteelGroup1Type3");
				Check(extension.CtrlSteel, "radioButtonSteelGroup2Type1");
				Check(extension.CtrlSteel, "radioButtonSteelGroup3Type2");
				Uncheck(extension.CtrlSteel, "checkBoxSteelRegH");
				Press(extension.CtrlSteel, "button2");
				Assert.Equal(4.8, extension.Data.Qy, 6);
				Assert.Equal(DuctilityClass.CDA, extension.Data.ductilityClass);

				// Masonry, reinforced, several storeys (au/a1 1.5): q0 = 2.5 x 1.5; Qz is the fixed 1.5.
				Check(extension.CtrlMasonry, "radioButtonMasonryGroup1Type2");
				Check(extension.CtrlMasonry, "radioButtonMasonryGroup2bType2");
				Press(extension.CtrlMasonry, "buttonSaveQx");
				Assert.Equal(3.75, extension.Data.Qx, 6);
				Assert.Equal(DuctilityClass.MasonryReinf, extension.Data.ductilityClass);
				Press(extension.CtrlMasonry, "buttonSaveQz");
				Assert.Equal(1.5, extension.Data.Qz, 6);

				extension.OnSetData();
				extension.OnDataSave();
			}

			// The next start reads what OK kept.
			Extension next = Start();
			Assert.Equal(3.75, next.Data.Qx, 6);
			Assert.Equal(4.8, next.Data.Qy, 6);
			Assert.Equal(DuctilityClass.MasonryReinf, next.Data.ductilityClass);
		}

		/// <summary>The masonry tab opens on ordinary masonry of one storey: au/a1 1.4, q0 = 2.0 x 1.4.</summary>
		[Fact]
		public void MasonryOpensOnOrdinaryMasonryOfOneStorey()
		{
			Extension extension = Start();
			Assert.Equal(1.4, extension.Data.MasonryAlfauAlfa1, 6);
			Assert.Equal(2.8, extension.Data.MasonryQ0, 6);
		}

		/// <summary>RC and steel open as their non-dissipative handlers leave them: no structural type or
		/// au/a1 group to choose, and steel keeps its au/a1 (1.0) instead of the 0 of no table.</summary>
		[Fact]
		public void RcAndSteelOpenNonDissipative()
		{
			Extension extension = Start();
			Assert.False(extension.CtrlRC.Controls.Find("groupBoxRC3a", true)[0].Enabled);
			Assert.False(extension.CtrlRC.Controls.Find("checkBoxRCPlanReg", true)[0].Enabled);
			Assert.False(extension.CtrlSteel.Controls.Find("radioButtonSteelGroup2Type1", true)[0].Enabled);
			Assert.Equal(1.0, extension.Data.SteelAlfauAlfa1, 6);
		}

		/// <summary>RC, low ductility, two uncoupled walls per direction: q0 = 3 x kw, kw = (1 + a0) / 3 with a0 = 1.</summary>
		[Fact]
		public void UncoupledWallsOfLowDuctilityTakeKw()
		{
			Extension extension = Start();
			using (Form form = new Form())
			{
				form.Controls.Add(extension.CtrlRC);
				form.Show();
				Check(extension.CtrlRC, "radioButtonRCGroup1Type2");
				Check(extension.CtrlRC, "radioButtonRCGroup2Type2");
				Check(extension.CtrlRC, "radioButtonRCGroup3bType1");
				Assert.Equal(2.0, extension.Data.RCQ0, 6);
			}
		}

		/// <summary>RC, low ductility: a frame regular in plan takes the tabulated au/a1 (1.1); walls, where
		/// plan regularity does not apply, fall back to au/a1 = 1.0: other walls give q0 = 3 x 1.0 x kw.</summary>
		[Fact]
		public void WallsAfterARegularFrameFallBackToAuA1OfOne()
		{
			Extension extension = Start();
			using (Form form = new Form())
			{
				form.Controls.Add(extension.CtrlRC);
				form.Show();
				Check(extension.CtrlRC, "radioButtonRCGroup1Type2");
				Check(extension.CtrlRC, "radioButtonRCGroup2Type1");
				((CheckBox)extension.CtrlRC.Controls.Find("checkBoxRCPlanReg", true)[0]).Checked = true;
				Assert.Equal(1.1, extension.Data.RCAlfauAlfa1, 6);
				Check(extension.CtrlRC, "radioButtonRCGroup2Type2");
				Check(extension.CtrlRC, "radioButtonRCGroup3bType2");
				Assert.Equal(1.0, extension.Data.RCAlfauAlfa1, 6);
				Assert.Equal(2.0, extension.Data.RCQ0, 6);
			}
		}

		/// <summary>Steel data kept with auto q and a typed au/a1 of 1.25 comes back as kept, though the
		/// page had since turned auto q off and plan regularity on (au/a1 1.1 from the table).</summary>
		[Fact]
		public void SteelReloadKeepsTheStoredAuA1()
		{
			Extension extension = Start();
			using (Form form = new Form())
			{
				form.Controls.Add(extension.CtrlSteel);
				form.Show();
				Check(extension.CtrlSteel, "radioButtonSteelGroup1Type3");
				Check(extension.CtrlSteel, "radioButtonSteelGroup2Type1");
				Uncheck(extension.CtrlSteel, "checkBoxSteelRegPlan");
				extension.CtrlSteel.Controls.Find("rexEditBoxSteelAlfauAlfa1", true)[0].Text = "1.25";
				extension.OnSetData();
				extension.OnDataSave();

				Uncheck(extension.CtrlSteel, "checkBoxSteelAutoQxy");
				((CheckBox)extension.CtrlSteel.Controls.Find("checkBoxSteelRegPlan", true)[0]).Checked = true;
				extension.OnDataLoad();
				extension.OnSetDialogs();
				Assert.Equal(1.25, extension.Data.SteelAlfauAlfa1, 6);
				Assert.Equal(6.25, extension.Data.SteelQxy, 6);
			}
		}

		[Fact]
		public void AQTypedByHandIsTheOneSaved()
		{
			Extension extension = Start();
			using (Form form = new Form())
			{
				form.Controls.Add(extension.CtrlRC);
				form.Show();
				Uncheck(extension.CtrlRC, "checkBoxRCAutoQxy");
				extension.CtrlRC.Controls.Find("rexEditBoxRCQxy", true)[0].Text = "3.2";
				Press(extension.CtrlRC, "buttonSaveQy");
				Assert.Equal(3.2, extension.Data.Qy, 6);
			}
		}
	}
}
