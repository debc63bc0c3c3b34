/*
 * Tests the column reinforcement module's pages, started with a context built on a new analysis
 * host application and with REX_STORE pointed at a temporary folder per test instance. The tests
 * cover the dowel stirrup bounds derived from the dowel length, and saving, reloading and applying
 * XML stirrup templates. They also check how the main bars page fills Data and changes the dowel
 * types and the page list, and they drive the modal stirrup definition dialog with a timer.
 * Several tests put page controls on a shown form, call OnSetData to copy control values into
 * Data, and then assert on ext.Data.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using REX.DReinfColumn.Resources.Dialogs;
using Autodesk.REX.Framework;
using REX.DReinfColumn;
using REX.Common.Structural.Concrete;
using Xunit;

namespace Modules.Tests.DReinfColumn
{
	/// <summary>The column reinforcement pages as the host starts the module: the dowel page bounds
	/// the dowel stirrups from the dowel length, and the additional-stirrup page applies and saves
	/// XML templates.</summary>
	public class ColumnPagesTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "col-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The previous value is kept so that Dispose puts it back rather than leaving it set or
		/// cleared.
		/// </summary>
		private readonly string oldStore = Environment.GetEnvironmentVariable("REX_STORE");

		public ColumnPagesTests()
		{
			Environment.SetEnvironmentVariable("REX_STORE", store);
			// Created up front so the templates file can be written straight into it.
			Directory.CreateDirectory(store);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("REX_STORE", oldStore);
			// Deleted recursively, since the module may have written files there.
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		private Extension Start()
		{
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			// The test loads no model; the pages start from their defaults.
			context.Product.Objects["RobotApplication"] = new RobotOM.RobotApplication();
			REX.DReinfColumn.Application start = new REX.DReinfColumn.Application();
			Assert.True(start.Create(ref context));
			return (Extension)start.ApplicationRef.GetExtension();
		}

		[Fact]
		public void DowelPageBoundsTheDowelStirrupsByTheDowelLength()
		{
			Extension ext = Start();
			Data.UserCntrlDowelStirr cd = ext.Data.FormsRnfDowelS;
			// Simple dowels: 40 x 16 mm main bars = 0.64 m, straight end hook; 10 mm stirrups.
			Assert.Equal(0.010, cd.MinOffset, 9);
			// The upper offset bound keeps one stirrup diameter from the dowel end: 0.64 - 0.010 =
			// 0.63 m.
			Assert.Equal(0.64 - 0.010, cd.MaxOffset, 9);
			// MaxCount fits stirrups every 0.05 m from the offset to the end, plus the first one;
			// 1e-9 stops an exact quotient from flooring one short. With an offset of 0.04 m, for
			// example, 0.60 / 0.05 = 12 gives 13.
			Assert.Equal((int)Math.Floor((0.64 - cd.StirOffset) / 0.05 + 1e-9) + 1, cd.MaxCount);
			// The stirrups are spread evenly over the rest of the length: n stirrups leave n - 1
			// gaps.
			Assert.Equal((0.64 - cd.StirOffset) / (cd.StirCount - 1), cd.StirSpacing, 9);
		}

		[Fact]
		public void TemplatesAreSavedLoadedAndApplied()
		{
			Extension ext = Start();
			Data.UserCntrlStirrAdd add = ext.Data.FormsRnfSAdd;
			// The templates file sits in the temporary store, so no other templates file is read
			// or overwritten.
			add.TemplatesFile = Path.Combine(store, "templates.xml");
			add.SetDefault();
			InternalStirrup pin = new InternalStirrup(add.BarNumB, add.BarNumH);
			pin.Type = (int)StirType.RNF_TYPE_PIN;
			// The template must bring this tie back: GetTiedBarNumber reads 2 after the round
			// trip.
			pin.SetStirrupTies(1, 2);
			add.Stirrups.Add(pin);
			add.SaveToXML();

			// Clearing the list shows that the applied stirrup comes from the file, not from
			// memory.
			add.Stirrups.Clear();
			add.LoadTemplatesFromXML();
			add.FilterTemplates();
			Assert.Single(add.HorizontalTemplates);
			add.ApplyTemplate(add.HorizontalTemplates[0], false);
			Assert.Single(add.Stirrups);
			// FromTemplate marks a stirrup that ApplyTemplate added.
			Assert.Equal(1, add.Stirrups[0].FromTemplate);
			Assert.Equal((int)StirType.RNF_TYPE_PIN, add.Stirrups[0].Type);
			Assert.Equal(2, add.Stirrups[0].GetTiedBarNumber());
		}

		private static T Find<T>(Control page, string name) where T : Control
		{
			// Unlike [0] in the other test classes, Single fails if two controls in the tree share
			// the name.
			return (T)page.Controls.Find(name, true).Single();
		}

		[Fact]
		public void MainBarsPageGoesToDataAndSetsTheOtherPages()
		{
			Extension ext = Start();
			// Both pages are on one form, so a change on the bars page updates the dowel combo at
			// once.
			Control bars = ext.Layout.GetItem("Bars").Control;
			Control dowels = ext.Layout.GetItem("Dowels").Control;
			using (Form form = new Form())
			{
				form.Controls.AddRange(new Control[] { bars, dowels });
				form.Show();
				ComboBox dowelTypes = Find<ComboBox>(dowels, "cboDowelType");
				Assert.Equal(4, dowelTypes.Items.Count);

				// 2 x 2 bars need no additional stirrups; 5 x 4 do.
				Find<NumericUpDown>(bars, "numericUpDown1").Value = 2;
				Find<NumericUpDown>(bars, "numericUpDown2").Value = 2;
				// GetItem returns null while the bar counts need no additional stirrups, so the
				// page is absent from the layout.
				Assert.Null(ext.Layout.GetItem("StirrupAdd"));
				Find<NumericUpDown>(bars, "numericUpDown1").Value = 5;
				Find<NumericUpDown>(bars, "numericUpDown2").Value = 4;
				Assert.NotNull(ext.Layout.GetItem("StirrupAdd"));

				// Bundles leave the simple and no-dowel types only.
				Find<CheckBox>(bars, "chkBundles").Checked = true;
				Find<NumericUpDown>(bars, "updnBundleCount").Value = 3;
				// Bundles of 3 reduce the four dowel types to two.
				Assert.Equal(2, dowelTypes.Items.Count);

				ComboBox barSizes = Find<ComboBox>(bars, "comboBox2");
				// The last size differs from the default main bar, so the asserts after OnSetData
				// show that the choice reached Data.
				barSizes.SelectedIndex = barSizes.Items.Count - 1;
				REXBar chosen = (REXBar)barSizes.SelectedItem;
				Assert.NotEqual(ext.Data.FormsRnfB.RebarMain, chosen);

				ext.OnSetData();
				Data.UserCntrlBars data = ext.Data.FormsRnfB;
				Assert.Equal(5, data.NumberB);
				Assert.Equal(4, data.NumberH);
				Assert.True(data.BundlesChecked);
				Assert.Equal(3, data.NumberBundles);
				Assert.Same(chosen, data.RebarMain);
				Assert.Equal(chosen.Name, data.Cntrl_FamiliesRebarMain);
				Assert.Contains(data.ParamMain, chosen.CollectionParameter);

				// No main bars: dowels can only be additional bars.
				Find<CheckBox>(bars, "chkBarsExist").Checked = false;
				// Without main bars the dowel combo keeps a single type.
				Assert.Single(dowelTypes.Items);
				ext.OnSetData();
				Assert.False(ext.Data.FormsRnfB.BarsExist);
			}
		}

		/// <summary>Opens the modal stirrup dialog; press acts on it once it is shown.</summary>
		private static bool Define(Extension ext, ref InternalStirrup stirrup, Action<StirrupsDefinitionDlg> press)
		{
			// LoadDialog shows a modal dialog and blocks; the timer ticks on the UI thread inside
			// that modal loop and acts once the dialog is visible.
			StirrupsDefinitionDlg dlg = new StirrupsDefinitionDlg(ext);
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				if (!dlg.Visible)
					return;
				// The timer is stopped before pressing, so a later tick cannot act on a dialog
				// that is already closing.
				timer.Stop();
				press(dlg);
			};
			timer.Start();
			try
			{
				// The stirrup is passed by ref so that OK can write the new definition; the result
				// is true for OK and false for Cancel, as the asserts show.
				return dlg.LoadDialog(ref stirrup);
			}
			finally
			{
				// Timer and dialog are disposed even if LoadDialog or the press throws.
				timer.Dispose();
				dlg.Dispose();
			}
		}

		[Fact]
		public void StirrupDialogDefinesTheTieOnOkOnly()
		{
			Extension ext = Start();
			// 5 x 4 bars: inner bars 1, 2, 3 along B and A, B along H.
			ext.Data.FormsRnfB.NumberB = 5;
			ext.Data.FormsRnfB.NumberH = 4;
			ext.OnSetDialogs();

			InternalStirrup stirrup = new InternalStirrup(3, 2);
			stirrup.Type = (int)StirType.RNF_TYPE_STIRRUP;
			stirrup.SetStirrupTies(1, 1);
			Assert.True(Define(ext, ref stirrup, dlg =>
			{
				// A pin from bar A (the list of pins lacks the last bar along B: 1, 2, A) tying 2 bars.
				Find<ComboBox>(dlg, "cboStirType").SelectedIndex = 1;
				// The expected items mix types: the bar numbers along B are strings and the letter
				// along H is a char.
				Assert.Equal(new object[] { "1", "2", 'A' }, Find<ComboBox>(dlg, "cboStartBarIdx").Items.Cast<object>().ToArray());
				Find<ComboBox>(dlg, "cboStartBarIdx").SelectedIndex = 2;
				Find<ComboBox>(dlg, "cboTiedBarCount").SelectedIndex = 0;
				Find<CheckBox>(dlg, "chkSeismic").Checked = true;
				Find<Button>(dlg, "butOK").PerformClick();
			}));
			Assert.Equal((int)StirType.RNF_TYPE_PIN, stirrup.Type);
			// Bar A along H is stored as StartBar 4 with IsAlongH set.
			Assert.Equal(4, stirrup.StartBar);
			Assert.True(stirrup.IsAlongH);
			Assert.Equal(2, stirrup.GetTiedBarNumber());
			Assert.True(stirrup.IsSeismic);
			Assert.NotNull(stirrup.Hook1);

			// Cancel leaves the stirrup as it was.
			InternalStirrup kept = new InternalStirrup(stirrup);
			Assert.False(Define(ext, ref stirrup, dlg =>
			{
				Find<CheckBox>(dlg, "chkSeismic").Checked = false;
				Find<Button>(dlg, "butCancel").PerformClick();
			}));
			Assert.Equal(kept, stirrup);
		}

		[Fact]
		public void TheDowelPageShownAgainFollowsTheMainBar()
		{
			Extension ext = Start();
			var item = ext.Layout.GetItem("Dowels");
			using (Form form = new Form())
			{
				form.Controls.AddRange(new Control[] { ext.Layout.GetItem("Bars").Control, item.Control });
				form.Show();
				ComboBox barSizes = Find<ComboBox>(ext.Layout.GetItem("Bars").Control, "comboBox2");
				barSizes.SelectedIndex = barSizes.Items.Count - 1;
				// Selecting and activating the dowel page makes it recompute from the bar size
				// just chosen.
				ext.Layout.SelectLayout("Dowels");
				ext.OnActivateLayout(item, true);
			}
			// Simple dowels: 40 x 25 mm = 1.0 m over 3 stirrups.
			Data.UserCntrlDowelStirr cd = ext.Data.FormsRnfDowelS;
			// Three stirrups leave two gaps, hence the division by 2.
			Assert.Equal((1.0 - cd.StirOffset) / 2, cd.StirSpacing, 9);
		}

		[Fact]
		public void ADowelLengthTypedOnTheDowelPageIsTheOneOkKeeps()
		{
			Extension ext = Start();
			Control dowels = ext.Layout.GetItem("Dowels").Control;
			using (Form form = new Form())
			{
				form.Controls.Add(dowels);
				form.Show();
				Find<TextBox>(dowels, "edDowelLength").Text = "50";
				// The typed length reaches FormsRnfB through OnSetData, in the units typed.
				ext.OnSetData();
				Assert.Equal(50, ext.Data.FormsRnfB.DowelLen, 9);
			}
		}

		[Fact]
		public void AddOnTheAdditionalStirrupPageKeepsTheStirrupTheDialogDefines()
		{
			Extension ext = Start();
			var item = ext.Layout.GetItem("StirrupAdd");
			using (Form form = new Form())
			{
				form.Controls.Add(item.Control);
				form.Show();
				ext.Layout.SelectLayout("StirrupAdd");
				ext.OnActivateLayout(item, true);
				// Activating the page shows the main form's Add button, placed inside this page.
				Assert.True(ext.MainForm.ButtonAdd.Visible);
				Assert.Same(item.Control, ext.MainForm.ButtonAdd.Parent.Parent);

				Timer timer = new Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					// The dialog is found through OpenForms because the Add handler creates it.
					StirrupsDefinitionDlg dlg = System.Windows.Forms.Application.OpenForms.OfType<StirrupsDefinitionDlg>().FirstOrDefault();
					if (dlg == null || !dlg.Visible)
						return;
					timer.Stop();
					Find<ComboBox>(dlg, "cboStirType").SelectedIndex = 0;
					Find<Button>(dlg, "butOK").PerformClick();
				};
				timer.Start();
				// Blocks until the timer presses OK on the modal dialog.
				ext.MainForm.ButtonAdd.PerformClick();
				timer.Dispose();
				// OnSetData copies the page's stirrups into Data, where the single new one is
				// checked.
				ext.OnSetData();
			}
			Assert.Single(ext.Data.FormsRnfSAdd.Stirrups);
			Assert.Equal((int)StirType.RNF_TYPE_STIRRUP, ext.Data.FormsRnfSAdd.Stirrups[0].Type);
		}
	}
}
